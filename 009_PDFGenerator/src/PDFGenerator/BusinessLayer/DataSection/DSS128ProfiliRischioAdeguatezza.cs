/*
 * Fills a DataSetS128 from the first query row. When the risk profile is active, it builds the
 * profile name, the column headers, and three limit/value pairs: VaR, credit risk and complexity.
 * Whenever data exists, it also adds the coverage value. Esito is the ProfiloRischio row count. It
 * is 1 only when the profile part was built, even if a coverage row was added. Errors are logged
 * with the client's tax code and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NLog;

namespace PDFGenerator.BusinessLayer.DataSection
{
    /// <summary>
    /// richiama la query che ritorna dati statici e li inserisce nel subreport:
    /// dati statici su profili di rischio e adeguatezza
    /// </summary>
    internal class DSS128ProfiliRischioAdeguatezza : IDataSection
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql,
                                                DataThread dataThread)
        {
            try
            {
                //preparo il result che verra' inserito come ritorno della funzione
                DataSectionResult result = new DataSectionResult();
                DataRow drAdeguatezza;
                DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                DataSetS128 ds = new DataSetS128();

                // Both the profile flag and at least one row are required. Only row 0 is ever
                // read.
                if (dataThread.profiloIsAct && dt.Rows.Count > 0)
                {
                    int profilo = Convert.ToInt32(dt.Rows[0]["codiceProfilo"]);
                    drAdeguatezza = ds.ProfiloRischio.NewRow();
                    drAdeguatezza["Descrizione"] = "Profilo Finanziario";
                    // The profile is shown as its code and name joined by a space.
                    drAdeguatezza["Valore"] = dt.Rows[0]["codiceProfilo"].ToString() + " " +
                                              dt.Rows[0]["nomeProfilo"].ToString();
                    ds.ProfiloRischio.Rows.Add(drAdeguatezza);

                    drAdeguatezza = ds.ColonneRed.NewRow();
                    drAdeguatezza["Limite"] = "Limite massimo profilo finanziario";
                    drAdeguatezza["Patrimonio"] = "Patrimonio " + dataThread.NomeRete;
                    ds.ColonneRed.Rows.Add(drAdeguatezza);

                    // The VaR limit text comes from SoglieVar.ConvOld. The patrimonio value is
                    // copied as raw text.
                    string varMassimo = SoglieVar.ConvOld(dt.Rows[0]["varMassimo"]);
                    // Professional clients in risk area 5 get a fixed "50,00" VaR limit instead of
                    // the converted query value.
                    if (dataThread.IsProffesionalClient && dataThread.RiskArea == 5)
                    {
                        varMassimo = "50,00";
                    }
                    string valoreBFformatta = dt.Rows[0]["varPatrimonioBF"].ToString();
                    drAdeguatezza = ds.ProfiliRischioAdeguatezza.NewRow();
                    drAdeguatezza["Descrizione"] = "Rischio Mercato (VaR%)";

                    drAdeguatezza["LimiteMax"] = (varMassimo);
                    drAdeguatezza["ValoreBF"] = (valoreBFformatta);


                    ds.ProfiliRischioAdeguatezza.Rows.Add(drAdeguatezza);

                    drAdeguatezza = ds.ProfiliRischioAdeguatezza.NewRow();
                    drAdeguatezza["Descrizione"] = "Rischio Credito"; drAdeguatezza["LimiteMax"] = UtilityBusinessLayer.GetRiskCreditClassName(dt.Rows[0]["RiskClass"].ToString());
                    // When GetRiskCreditClassName returns an empty name for the patrimonio class,
                    // the value is shown as "n.a.".
                    if (UtilityBusinessLayer.GetRiskCreditClassName(dt.Rows[0]["riskClassBF"].ToString()) == "")
                    {
                        drAdeguatezza["ValoreBF"] = "n.a.";
                    }
                    else
                    {
                        drAdeguatezza["ValoreBF"] = UtilityBusinessLayer.GetRiskCreditClassName(dt.Rows[0]["riskClassBF"].ToString());  
                    }

                    ds.ProfiliRischioAdeguatezza.Rows.Add(drAdeguatezza);

                    drAdeguatezza = ds.ProfiliRischioAdeguatezza.NewRow();
                    drAdeguatezza["Descrizione"] = "Complessità";

                    // Professional clients get "n.a." as the complexity limit. The patrimonio
                    // value is taken from the same column in both cases.
                    if (dataThread.IsProffesionalClient)
                    {
                        drAdeguatezza["LimiteMax"] = "n.a.";
                        drAdeguatezza["ValoreBF"] = dt.Rows[0]["LimiteComplessitaPatrimonio"].ToString();
                    }
                    
                    else
                    {
                        drAdeguatezza["LimiteMax"] = dt.Rows[0]["LimiteComplessitaProfilo"].ToString();
                        drAdeguatezza["ValoreBF"] = dt.Rows[0]["LimiteComplessitaPatrimonio"].ToString();    
                    }

                    ds.ProfiliRischioAdeguatezza.Rows.Add(drAdeguatezza);
                }

                result.DatiSezione = ds;
                result.Esito = ds.ProfiloRischio.Rows.Count;

                // Coverage is added whenever the query returned rows, whether or not the profile
                // is active. ds is already attached to the result, so this row is included.
                if (dt.Rows.Count > 0)
                {
                    drAdeguatezza = ds.Copertura.NewRow();
                    drAdeguatezza["Valore"] = dt.Rows[0]["CoperturaBF"].ToString();
                    ds.Copertura.Rows.Add(drAdeguatezza);
                }

                return result;
            }
            catch (Exception exc)
            {
                // Errors raised while logging are swallowed, so the original exception is the one
                // that propagates.
                try
                {
                    logger.Error(exc.Message + " " + dataThread.CodiceFiscale);
                }
                catch
                {
                }
                throw exc;
            }
        }
    }
}
