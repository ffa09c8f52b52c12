/*
 * Turns the risk-profile adequacy query into a typed DataSetS132 for the report. It builds a
 * header with the financial profile and its start date, then one chart row per institute, plus
 * either a diagnosis table or a monitoring table with its indicator flags. The query runs through
 * SectionManager with the session tables and the data thread. dataThread also supplies the report
 * type, the network code, the per-intermediary breakdown in DtDSS6Intermediari and the account
 * totals. When the profile is not active or the query returns nothing, an empty dataset comes back
 * with Esito 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using NLog;

namespace PDFGenerator.BusinessLayer.DataSection
{
	class DSS132ProfiloRischioAdeguatezza : IDataSection
	{
		/// <summary>
		/// Class-wide NLog logger, used only in the catch block to record a failure together with
		/// the customer's fiscal code.
		/// </summary>
		private static Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Esito ends up as the number of chart rows, which equals the number of institute rows
        /// kept after filtering, so the caller can tell an empty section from a filled one.
        /// </summary>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
		{
			try
			{
				DataSectionResult dsr = new DataSectionResult();
                DataSetS132 ds = new DataSetS132();
                DataTable dtRes = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                
                FormatNum fn = new FormatNum();

                // Everything below needs both an active profile and at least one result row; the
                // header values are taken from the first row only.
                if (dataThread.profiloIsAct && dtRes.Rows.Count > 0)
                {
                    /*Intestazione di sezione (si parte dal punto F): profilo e data inizio Validita'*/
                    int codiceProfiloFin = Convert.ToInt32(dtRes.Rows[0]["codiceProfilo"]);

                    // S132.9.DescrProfilo.C21
                    DataRow dr = ds.ProfiloRischio.NewRow();
                    dr["Descrizione"] = "Profilo Finanziario";
                    dr["Valore"] = dtRes.Rows[0]["codiceProfilo"].ToString() + " " + dtRes.Rows[0]["nomeProfilo"].ToString();
                    ds.ProfiloRischio.Rows.Add(dr);

                    // S132.9.InizioValidità.D23
                    DataRow dr2 = ds.ProfiloDate.NewRow();
                    dr2["Descrizione"] = "Data inizio validità profilo";
                    dr2["Valore"] = dtRes.Rows[0]["dataInizioValidita"].ToString();
                    ds.ProfiloDate.Rows.Add(dr2);

                    // The report type decides which tables get rows: "MONITORAGGIO", in any case,
                    // fills the monitoring and indicator tables, and any other value fills the
                    // diagnosis table.
                    bool isMonitoring = (dataThread.TipoReport.ToUpper() == "MONITORAGGIO");

                    DataView dv = new DataView(dtRes);
                    // With fewer than three rows the 'Patrimonio Complessivo' row is filtered out;
                    // e.g. two rows, one institute and the overall total, leave just the
                    // institute. With three or more rows the total row stays in.
                    if (dtRes.Rows.Count < 3)
                        dv.RowFilter = "InstituteName <> 'Patrimonio Complessivo'";

                    DataTable dtRicomposizioneInterm = dv.ToTable();

                    // Running sums over DtDSS6Intermediari, split between the current network's
                    // intermediary and all others; nPercentualeBFI holds the percentage chosen for
                    // the diagnosis row being built.
                    decimal nPercentuale = 0;
                    decimal nPercentualeBFI = 0;
                    decimal nControvalore = 0;

                    decimal nPercentualeAltriIntermediari = 0;
                    decimal nControvalore_Altri_Intermediari = 0;

                    // These codes are compared with descriptions that have had their spaces
                    // removed and been upper-cased, so they are written in that form.
                    string codIntermediario_FD = "BANCAELTARA";
                    string codIntermediario_SI = "GALVONEXINVEST";
                    string codIntermediario_Attuale = string.Empty;

                    string codPatrimonioIntermediario_FD = "PATRIMONIOBANCAELTARA";
                    string codPatrimonioIntermediario_SI = "PATRIMONIOGALVONEXINVEST";
                    string codPatrimonioIntermediario_Altri = "PATRIMONIOALTRIISTITUTI";
                    string codPatrimonioIntermediario = string.Empty;

                    string newPatrImpIntermediario = string.Empty;

                    // Only Rete "F" or "S" selects a current intermediary; for any other network
                    // the current code stays empty, so every row with a non-blank description
                    // lands in the others totals.
                    if (dataThread.DtDSS6Intermediari != null && dataThread.DtDSS6Intermediari.Rows.Count > 0)
                    {
                        if (dataThread.Rete.ToUpper().Equals("F"))
                        {
                            codIntermediario_Attuale = codIntermediario_FD;
                            codPatrimonioIntermediario = codPatrimonioIntermediario_FD;
                        }
                        else if (dataThread.Rete.ToUpper().Equals("S"))
                        {
                            codIntermediario_Attuale = codIntermediario_SI;
                            codPatrimonioIntermediario = codPatrimonioIntermediario_SI;
                        }

                        // Each breakdown row is split by its normalized description; e.g. rows
                        // 500/50 for the current intermediary and 300/30 plus 200/20 for others
                        // give others totals of 500 and 50.
                        for (int k = 0; k < dataThread.DtDSS6Intermediari.Rows.Count; k++)
                        {
                            newPatrImpIntermediario = dataThread.DtDSS6Intermediari.Rows[k]["Descrizione"].ToString().Replace(" ", string.Empty).ToUpper();

                            if (newPatrImpIntermediario.Equals(codIntermediario_Attuale))
                            {
                                nControvalore += Convert.ToDecimal(dataThread.DtDSS6Intermediari.Rows[k]["Controvalore"]);
                                nPercentuale += Convert.ToDecimal(dataThread.DtDSS6Intermediari.Rows[k]["Percentuale"]);
                            }
                            else
                            {
                                nControvalore_Altri_Intermediari += Convert.ToDecimal(dataThread.DtDSS6Intermediari.Rows[k]["Controvalore"]);
                                nPercentualeAltriIntermediari += Convert.ToDecimal(dataThread.DtDSS6Intermediari.Rows[k]["Percentuale"]);
                            }
                        }
                    }

                    /* Tabelle dati */
                    foreach (DataRow dr4 in dtRicomposizioneInterm.Rows)
                    {
                        // A chart row is added for every institute; the diagnosis, monitoring and
                        // indicator rows are created each time but only added to their tables
                        // according to the report type.
                        DataSetS132.DatiGraficoRow drDatiGrafico = ds.DatiGrafico.NewDatiGraficoRow();
                        DataSetS132.DatiTabellaDiagnosiRow drDatiTabellaDiagnosi = ds.DatiTabellaDiagnosi.NewDatiTabellaDiagnosiRow();
                        DataSetS132.DatiTabellaMonitoraggioRow drDatiTabellaMonitoraggio = ds.DatiTabellaMonitoraggio.NewDatiTabellaMonitoraggioRow();
                        DataSetS132.IndicatoriRow indicatores = ds.Indicatori.NewIndicatoriRow();

                        // S132.7.DescPatrimonio.B31 + S132.7.Controvalore.D31 + S132.7.%Distribuzione.F31
                        drDatiGrafico.DescrizionePatrimonio = dr4["InstituteName"].ToString();

                        if (isMonitoring)
                        {
                            // The four leading spaces indent the institute name in the table.
                            drDatiTabellaMonitoraggio.DescrizionePatrimonio = "    " + dr4["InstituteName"].ToString();
                        }
                        else
                        {
                            drDatiTabellaDiagnosi.DescrizionePatrimonio = "    " + dr4["InstituteName"].ToString();
                        }

                        // S132.9.PunteggioProfilo.C25 
                        if (dr4["riskClassString"] != DBNull.Value)
                        {
                            // A text credit-risk class from the query takes precedence; the
                            // numeric riskClass is only read, and turned into a display name, when
                            // the text is null.
                            drDatiGrafico.ClasseRischioCreditoStr = dr4["riskClassString"].ToString();

                            if (isMonitoring)
                                drDatiTabellaMonitoraggio.RischioCredito = drDatiGrafico.ClasseRischioCreditoStr;
                            else
                                drDatiTabellaDiagnosi.RischioCredito = drDatiGrafico.ClasseRischioCreditoStr;
                        }
                        else
                        {
                            drDatiGrafico.ClasseRischioCredito = Convert.ToInt16(dr4["riskClass"]);

                            if (isMonitoring)
                                drDatiTabellaMonitoraggio.RischioCredito = UtilityBusinessLayer.GetRiskCreditClassName(drDatiGrafico.ClasseRischioCredito.ToString());
                            else
                                drDatiTabellaDiagnosi.RischioCredito = UtilityBusinessLayer.GetRiskCreditClassName(drDatiGrafico.ClasseRischioCredito.ToString());
                        }

                        // A missing maximum is shown as "N.C." instead of a number; the
                        // market-risk maximum below follows the same rule.
                        if (dr4["riskClassMax"] == DBNull.Value)
                        {
                            // S132.9.Max.D24"
                            drDatiGrafico.RischioCreditoMaxStr = "N.C.";
                        }
                        else
                        {
                            drDatiGrafico.RischioCreditoMax = Convert.ToInt16(dr4["riskClassMax"]);
                        }

                        // S132.9.IndRC.C26 + S132.9.Max.D26
                        if (dr4["varString"] != DBNull.Value)
                        {
                            // Market risk uses the same text-first rule; the numeric VaR is
                            // rounded to two decimals with Math.Round's default banker's rounding,
                            // so 1.125 becomes 1.12, unlike the away-from-zero rounding used for
                            // percentages further down.
                            drDatiGrafico.RischioMercatoStr = dr4["varString"].ToString();

                            if (isMonitoring)
                                drDatiTabellaMonitoraggio.RischioMercato = drDatiGrafico.RischioMercatoStr;
                            else
                                drDatiTabellaDiagnosi.RischioMercato = drDatiGrafico.RischioMercatoStr;
                        }
                        else
                        {
                            drDatiGrafico.RischioMercato = System.Math.Round(Convert.ToDecimal(dr4["var"]), 2);

                            if (isMonitoring)
                                drDatiTabellaMonitoraggio.RischioMercato = drDatiGrafico.RischioMercato.ToString();
                            else
                                drDatiTabellaDiagnosi.RischioMercato = drDatiGrafico.RischioMercato.ToString();
                        }

                        if (dr4["varMax"] == DBNull.Value)
                        {
                            drDatiGrafico.RischioMercatoMaxStr = "N.C.";
                        }
                        else
                        {
                            // The maximum VaR passes through SoglieVar.ConvOld before it is stored
                            // as a decimal.
                            drDatiGrafico.RischioMercatoMax = Convert.ToDecimal(SoglieVar.ConvOld(dr4["varMax"]));
                        }

                        // S132.9.IndRC.C27 + S132.9.Max.D27
                        if (dr4["coverageString"] != DBNull.Value)
                        {
                            // Coverage also prefers the text column and otherwise rounds the
                            // numeric coverage to two decimals.
                            drDatiGrafico.CoperturaStr = dr4["coverageString"].ToString();

                            if (isMonitoring)
                                drDatiTabellaMonitoraggio.Copertura = drDatiGrafico.CoperturaStr;
                            else
                                drDatiTabellaDiagnosi.Copertura = drDatiGrafico.CoperturaStr;
                        }
                        else
                        {
                            drDatiGrafico.Copertura = System.Math.Round(Convert.ToDecimal(dr4["coverage"]), 2);

                            if (isMonitoring)
                                drDatiTabellaMonitoraggio.Copertura = drDatiGrafico.Copertura.ToString();
                            else
                                drDatiTabellaDiagnosi.Copertura = drDatiGrafico.Copertura.ToString();
                        }


                        // Rows carrying a text credit class get a fixed UllyPrec of 0.01 instead
                        // of the query's Ully_perc value.
                        if (dr4["riskClassString"] != DBNull.Value)
                            drDatiGrafico.UllyPrec = (decimal)0.01;
                        else
                            drDatiGrafico.UllyPrec = Convert.ToDecimal(dr4["Ully_perc"]);

                        // Inside this branch profiloIsAct is already true, so every chart row is
                        // marked "A".
                        if (dataThread.profiloIsAct)
                            drDatiGrafico.Profilo = "A";

                        ds.DatiGrafico.AddDatiGraficoRow(drDatiGrafico);


                        // The monitoring total adds four dataThread amounts: net patrimony value,
                        // current account, both kinds of in-transit items, and the SelfNeg
                        // current-account value; e.g. 10000 + 500 + 150 + 0 = 10650. It does not
                        // depend on the institute row, so every monitoring row carries the same
                        // total.
                        decimal ctvFonteInformativaFiduciaria = dataThread.PatrimonioBancaEltaraCtvAlNettoContoCorrente;
                        decimal ctvContoCorrenteInvestimento = dataThread.ContoCorrente;
                        decimal ctvPartiteViaggianti = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
                        decimal ctvSelfNeg = dataThread.TotalSelfNegCurrentAccountValue;
                        decimal ctvTotale = ctvFonteInformativaFiduciaria + ctvContoCorrenteInvestimento + ctvPartiteViaggianti + ctvSelfNeg;

                        drDatiTabellaMonitoraggio.TotalePatrimonio = fn.ConvertNum(ctvTotale);

                        /* scrittura in ds e aggiunta riga al dataset */
                        if (!isMonitoring)
                        {
                            // When the breakdown exists, the institute name is normalized like the
                            // breakdown descriptions and matched against the network's patrimony
                            // code or the others code.
                            if (dataThread.DtDSS6Intermediari != null && dataThread.DtDSS6Intermediari.Rows.Count > 0)
                            {
                                newPatrImpIntermediario = dr4["InstituteName"].ToString().Replace(" ", string.Empty).ToUpper();

                                // For the current network's patrimony row, the amount comes from
                                // the query's CTV, but the percentage is the sum gathered from the
                                // breakdown.
                                if (newPatrImpIntermediario.Equals(codPatrimonioIntermediario))
                                {
                                    // S132.7.Controvalore.D32
                                    drDatiTabellaDiagnosi.Controvalore = Convert.ToDecimal(dr4["CTV"]);
                                    nPercentualeBFI = nPercentuale;

                                }
                                else if (newPatrImpIntermediario.Equals(codPatrimonioIntermediario_Altri))
                                {
                                    // S132.7.%Distribuzione.D16
                                    drDatiTabellaDiagnosi.Controvalore = nControvalore_Altri_Intermediari;
                                    nPercentualeBFI = nPercentualeAltriIntermediari;
                                }
                                else
                                {
                                    // Any other institute keeps its own CTV and percentage, the
                                    // percentage rounded to two decimals away from zero, so 12.345
                                    // becomes 12.35.
                                    drDatiTabellaDiagnosi.Controvalore = Convert.ToDecimal(dr4["CTV"]);
                                    nPercentualeBFI = System.Math.Round(Convert.ToDecimal(dr4["percentage"]), 2, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                // S132.7.Controvalore.D31 = D56 (dr4["CTV"])
                                drDatiTabellaDiagnosi.Controvalore = Convert.ToDecimal(dr4["CTV"]);

                                // S132.7.%Distribuzione.D31 = E56 (dr4["percentage"])
                                nPercentualeBFI = System.Math.Round(Convert.ToDecimal(dr4["percentage"]), 2, MidpointRounding.AwayFromZero);
                            }

                            drDatiTabellaDiagnosi.Percentuale = nPercentualeBFI;

                            ds.DatiTabellaDiagnosi.AddDatiTabellaDiagnosiRow(drDatiTabellaDiagnosi);
                        }
                        
                        if (isMonitoring)
                        {
                            // Monitoring rows carry three pass/fail flags from the query's IsOk
                            // columns; they go in a parallel indicator row added right after the
                            // monitoring row, one pair per institute.
                            indicatores.Complessita = Convert.ToBoolean(dr4["ComplexityIsOk"]);
                            indicatores.RischioMercato = Convert.ToBoolean(dr4["VarIsOk"]);
                            indicatores.RischioCredito = Convert.ToBoolean(dr4["RiskClassIsOk"]);

                            ds.DatiTabellaMonitoraggio.AddDatiTabellaMonitoraggioRow(drDatiTabellaMonitoraggio);
                            ds.Indicatori.AddIndicatoriRow(indicatores);
                        }
                    }
                }

                dsr.DatiSezione = ds;
                dsr.Esito = ds.DatiGrafico.Rows.Count;

                return dsr;
			}

			catch (Exception ex)
			{
				// An error while logging is swallowed, so it cannot replace the original
				// exception, which is then rethrown to the caller.
				try { logger.Error(ex.Message + " " + dataThread.CodiceFiscale); }
				catch { }
				throw ex;
			}
		}

            
	}
}
