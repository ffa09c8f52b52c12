/*
 * Builds the market-risk and credit-risk breakdown for section 169 into a DataSetS96. Every query
 * row feeds a chart row, and the report type decides whether a monitoring row or a diagnosis row
 * is filled for the same data. Before the loop, the intermediaries table on DataThread is split
 * into the network's own intermediary and all others, summing value and percentage for each side.
 * In diagnosis mode, those sums replace the per-row percentage for the network's portfolio row and
 * replace both value and percentage for the other-institutes row. Any exception is logged with the
 * fiscal code, and null is returned instead of a result.
 */
namespace PDFGenerator.BusinessLayer.DataSection
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using NLog;


    /// <summary>
    /// classe di dialogo col DB per l'identificativo della 169, ovvero lo spaccato di rischio di mercato e rischio di credito
    /// </summary>
    public class DSS169RischioMercatoRischioCredito : IDataSection
    {
        #region Constructors

        public DSS169RischioMercatoRischioCredito()
        {
        }
        #endregion
        /// <summary>
        /// Used only in the catch block to record the failure message together with the fiscal
        /// code.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();


        #region Public Methods

        /// <summary>
        /// Preleva i dati dalla sezione 169
        /// </summary>
        /// <param name="tabelleSessione">Elenco tabelle estratte dal db in sessione</param>
        /// <param name="querySql">Query sql da utilizzare per l'estrazione dei dati</param>
        /// <param name="dataThread">Elenco dei dati estratti da DataBase</param>
        /// <returns>Restituisce l'oggetto DataSectionResult contenente i dati relativi alla tabella a due colonne sotto al grafico "Spaccato di Rischio di rischio credito e di mercato", esito e numero di righe estratte</returns>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            // Everything is wrapped so that a failure anywhere, including a missing column or a
            // failed conversion, yields null; callers must check for null before using the result.
            try{

                DataSectionResult data = new DataSectionResult();
                DataSetS96 ds = new DataSetS96();
                FormatNum ff = new FormatNum();

                DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                // The comparison is case-insensitive, and this flag selects which table receives
                // the textual values in every iteration.
                var monitoraggio = dataThread.TipoReport.ToUpper() == "MONITORAGGIO";

                // With fewer than three rows, the overall-portfolio row is filtered out. For
                // example, with two rows (one institute plus the overall), only the institute
                // remains. The filter acts on the copy dt2, while dt keeps every row.
                DataView dv = new DataView(dt);
                if (dt.Rows.Count < 3)
                    dv.RowFilter = "InstituteName <> 'Patrimonio Complessivo'";
                var dt2 = dv.ToTable();
                
                decimal percentage = default(decimal);
                // The network's own intermediary rows are summed into pfb (value) and
                // pat_rischioCredito_Corretto (percentage). All other intermediaries go into pa
                // and rischioCredito_Corretto.
                decimal pfb = 0;
                decimal rischioCredito_Corretto = 0;
                decimal pat_rischioCredito_Corretto = 0;
                decimal pa = 0;

                // These names are compared against descriptions after spaces are removed and the
                // text is upper-cased, so they are written without spaces and in capitals.
                String noBF = "BANCAELTARA";
                String noSP = "GALVONEXINVEST";
                string rete_from_appsettings = string.Empty;
                string PatrimonioBancaEltara = "PATRIMONIOBANCAELTARA";
                string PatrimonioGalvoNexInvest = "PATRIMONIOGALVONEXINVEST";
                string PatrimonioAltriIstituti = "PATRIMONIOALTRIISTITUTI";

                string rete_patrimonio= string.Empty;
                string current = string.Empty;
                if (dataThread.DtDSS6Intermediari!=null && dataThread.DtDSS6Intermediari.Rows.Count>0)
                {
                    // Rete "F" or "S" selects which intermediary name and portfolio name count as
                    // the network's own. Any other value leaves both empty, so every intermediary
                    // falls into the other-institutes sums.
                    if (dataThread.Rete.ToUpper().Equals("F"))
                    {
                        rete_from_appsettings=noBF;
                        rete_patrimonio = PatrimonioBancaEltara;
                    }
                    else if (dataThread.Rete.ToUpper().Equals("S"))
                    {
                        rete_from_appsettings=noSP;
                        rete_patrimonio = PatrimonioGalvoNexInvest;
                    }

                    for (int i = 0; i < dataThread.DtDSS6Intermediari.Rows.Count; i++)
                    {
                        // Normalization turns "Abc Def" into "ABCDEF", so spacing and case in the
                        // description do not affect the match.
                        current = dataThread.DtDSS6Intermediari.Rows[i]["Descrizione"].ToString().Replace(" ", string.Empty).ToUpper();
                        if (current.Equals(rete_from_appsettings))
                        {
                            pfb = pfb + Convert.ToDecimal(dataThread.DtDSS6Intermediari.Rows[i]["Controvalore"]);
                            pat_rischioCredito_Corretto = pat_rischioCredito_Corretto + Convert.ToDecimal(dataThread.DtDSS6Intermediari.Rows[i]["Percentuale"]);
                        }
                        else
                        {
                            pa = pa + Convert.ToDecimal(dataThread.DtDSS6Intermediari.Rows[i]["Controvalore"]);
                            rischioCredito_Corretto = rischioCredito_Corretto + Convert.ToDecimal(dataThread.DtDSS6Intermediari.Rows[i]["Percentuale"]);
                        }

                            
                    }
                }
                
                foreach (DataRow currRow in dt2.Rows)
                {
                    #region parte dati grafico
                    //parte grafico
                    DataSetS96.DatiGraficoRow newRowGrafico = ds.DatiGrafico.NewDatiGraficoRow();                  
                    // All four rows are created every iteration, but only those matching the
                    // report type are added. In monitoring mode the Indicatori row is added
                    // without any values set.
                    DataSetS96.DatiTabellaDiagnosiRow newRowDiagnosi = ds.DatiTabellaDiagnosi.NewDatiTabellaDiagnosiRow();
                    DataSetS96.DatiTabellaMonitoraggioRow newRowMonitoraggio = ds.DatiTabellaMonitoraggio.NewDatiTabellaMonitoraggioRow();
                    DataSetS96.IndicatoriRow newRowIndicatori = ds.Indicatori.NewIndicatoriRow();
                    newRowGrafico.DescrizionePatrimonio = currRow["InstituteName"].ToString();
                    
                    if (monitoraggio)
                    {
                        // The four leading spaces indent the institute name in the table, while
                        // the chart row keeps the plain name.
                        newRowMonitoraggio.DescrizionePatrimonio = "    " + currRow["InstituteName"].ToString();
                    }
                    else 
                    {
                        newRowDiagnosi.DescrizionePatrimonio = "    " + currRow["InstituteName"].ToString();
                    }
                    if (currRow["riskClassString"] != System.DBNull.Value)
                    {
                        newRowGrafico.ClasseRischioCreditoStr = currRow["riskClassString"].ToString();
                        if (monitoraggio)
                            newRowMonitoraggio.RischioCredito = newRowGrafico.ClasseRischioCreditoStr;
                        else
                            newRowDiagnosi.RischioCredito = newRowGrafico.ClasseRischioCreditoStr;
                    }
                    else
                    {
                        // Without a preformatted class, the numeric class is read as Int16 and its
                        // display name is taken from UtilityBusinessLayer.GetRiskCreditClassName.
                        newRowGrafico.ClasseRischioCredito = Convert.ToInt16(currRow["riskClass"]);
                        if (monitoraggio)
                            newRowMonitoraggio.RischioCredito = UtilityBusinessLayer.GetRiskCreditClassName(newRowGrafico.ClasseRischioCredito.ToString());
                        else 
                            newRowDiagnosi.RischioCredito = UtilityBusinessLayer.GetRiskCreditClassName(newRowGrafico.ClasseRischioCredito.ToString());
                    }

                    // A missing maximum is shown as "N.C." through the string column instead of a
                    // numeric value.
                    if (currRow["riskClassMax"] == System.DBNull.Value)
                        newRowGrafico.RischioCreditoMaxStr = "N.C.";
                    else
                        newRowGrafico.RischioCreditoMax = (decimal)Convert.ToInt16(currRow["riskClassMax"]);

                    if (currRow["varString"] != System.DBNull.Value)
                    {
                        newRowGrafico.RischioMercatoStr = currRow["varString"].ToString();
                        if (monitoraggio)
                            newRowMonitoraggio.RischioMercato = newRowGrafico.RischioMercatoStr;
                        else 
                            newRowDiagnosi.RischioMercato = newRowGrafico.RischioMercatoStr;
                    }
                    else
                    {
                        // Math.Round on a decimal with no mode uses round-half-to-even, so 1.245
                        // becomes 1.24. The percentages below use AwayFromZero, so 1.245 becomes
                        // 1.25.
                        newRowGrafico.RischioMercato = Math.Round(Convert.ToDecimal(currRow["var"]), 2);
                        if (monitoraggio)
                            newRowMonitoraggio.RischioMercato = newRowGrafico.RischioMercato.ToString();
                        else
                            newRowDiagnosi.RischioMercato = newRowGrafico.RischioMercato.ToString();
                    }

                    if (currRow["varMax"] == System.DBNull.Value)
                        newRowGrafico.RischioMercatoMaxStr = "N.C.";
                    else
                        newRowGrafico.RischioMercatoMax = Convert.ToDecimal(SoglieVar.ConvOld(currRow["varMax"]));

                    if (currRow["coverageString"] != System.DBNull.Value)
                    {
                        newRowGrafico.CoperturaStr = currRow["coverageString"].ToString();
                        if (monitoraggio)
                            newRowMonitoraggio.Copertura = newRowGrafico.CoperturaStr;
                        else
                            newRowDiagnosi.Copertura = newRowGrafico.CoperturaStr;
                    }
                    else
                    {
                        newRowGrafico.Copertura = Math.Round(Convert.ToDecimal(currRow["coverage"]), 2);
                        if (monitoraggio)
                            newRowMonitoraggio.Copertura = newRowGrafico.Copertura.ToString();
                        else 
                            newRowDiagnosi.Copertura = newRowGrafico.Copertura.ToString();
                    }

                    // When the class comes as a string, the Ully share is fixed at 0.01 instead of
                    // being read from Ully_perc.
                    if (currRow["riskClassString"] != System.DBNull.Value)
                        newRowGrafico.UllyPrec = (decimal).01;
                    else
                        newRowGrafico.UllyPrec = Convert.ToDecimal(currRow["Ully_perc"]);

                    if(dataThread.profiloIsAct)
                    {
                        newRowGrafico.Profilo = "A";                       
                    }

                    // The order value is copied so the chart can sort its rows independently of
                    // query order.
                    newRowGrafico.ordine = Convert.ToInt32(currRow["ordine"]);
                    ds.DatiGrafico.AddDatiGraficoRow(newRowGrafico);
                    #endregion

                    #region parte dati (da inserire solo se il report non è di tipo monitoraggio)
                    if (!monitoraggio)
                    {
                        if (dataThread.DtDSS6Intermediari != null && dataThread.DtDSS6Intermediari.Rows.Count > 0)
                        {
                            // The institute name is normalized the same way as the intermediary
                            // descriptions, so it can be matched against the network's portfolio
                            // name.
                            current = currRow["InstituteName"].ToString().Replace(" ", string.Empty).ToUpper();
                            if(current.Equals(rete_patrimonio))
                            {
                                // For the network's own portfolio, the row's CTV is kept, but the
                                // percentage is the sum of the network intermediaries' Percentuale
                                // values.
                                newRowDiagnosi.Controvalore = Convert.ToDecimal(currRow["CTV"]);
                                percentage = pat_rischioCredito_Corretto;
                            }
                            else if (current.Equals(PatrimonioAltriIstituti))
                            {
                                // For the other-institutes row, both value and percentage come
                                // from the sums of the non-network intermediaries instead of the
                                // query row.
                                newRowDiagnosi.Controvalore = pa;
                                percentage = rischioCredito_Corretto;
                            }
                            else
                            {
                                newRowDiagnosi.Controvalore = Convert.ToDecimal(currRow["CTV"]);
                                // For any other row, such as the overall portfolio, the row's own
                                // percentage is used, rounded away from zero: 12.345 becomes
                                // 12.35.
                                percentage = Math.Round(Convert.ToDecimal(currRow["percentage"]), 2, MidpointRounding.AwayFromZero);
                            }

                        }
                        else
                        {
                            newRowDiagnosi.Controvalore = Convert.ToDecimal(currRow["CTV"]);
                            percentage = Math.Round(Convert.ToDecimal(currRow["percentage"]), 2, MidpointRounding.AwayFromZero);
                        }
                        
                        
                        newRowDiagnosi.Percentuale = percentage;
                        ds.DatiTabellaDiagnosi.AddDatiTabellaDiagnosiRow(newRowDiagnosi);
                    }
                    #endregion
                    if (monitoraggio)
                    {
                        ds.DatiTabellaMonitoraggio.AddDatiTabellaMonitoraggioRow(newRowMonitoraggio);
                        ds.Indicatori.AddIndicatoriRow(newRowIndicatori);
                    }
                }
                // Esito counts chart rows, one per filtered row, in both modes.
                data.Esito = ds.DatiGrafico.Rows.Count;
                data.DatiSezione = ds;
                return data;
            }
            catch(Exception ex){
                try{
                    logger.Error(ex.Message + " " + dataThread.CodiceFiscale);
                }
                catch
                {

                }
                // Null, not an empty result, signals the failure to the caller.
                return null;
            }
        }
        #endregion
    }
}
