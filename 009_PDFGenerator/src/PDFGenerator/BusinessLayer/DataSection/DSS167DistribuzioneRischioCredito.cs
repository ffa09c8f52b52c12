/*
 * Builds the credit-risk distribution section. It runs the section query and picks one row: the
 * first by "ordine" when the intermediary is BF, otherwise the row whose INTERMEDIARIO matches.
 * From that row it fills two table rows and two chart rows, subject and not subject to credit
 * risk. The table percentages are then rebalanced so they sum to 100 by adding the gap to the
 * largest one. When CTV_Notcovered is positive, covered and non-representable rows are added as
 * well. A total row ends the table, marked with an asterisk under report-type conditions. Esito is
 * the number of query rows.
 */
using System;
using System.Collections.Generic;

using System.Data;


namespace PDFGenerator.BusinessLayer.DataSection
{
    class DSS167DistribuzioneRischioCredito : IDataSection
    {
        StructColor toBeFound = new StructColor();
        /**
       * Restituisce una struttura dati <code>ResultSet</code> che mantiene le
       * informazioni richieste dalla sezione <b>DSS167</b>.
       * 
       * @param tabelleSessione <code>List<SessionStruct></code> che mantiene le
       *            informazioni sulle tabelle presenti all'interno del database di
       *            sessione.
       * @param querySql <code>String</code> sul database di sessione.
       * @param dataThread Oggetto della classe <code>DataThread</code> che
       *            rappresenta i dati estratti dall'XML d'input.
       * 
       * @return <code>ResultSet</code> che mantiene le informazioni richieste
       *         dalla sezione <b>DSS167</b>.
       */
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, String querySql, DataThread dataThread)
        {
            FormatNum fn = new FormatNum();

            DataSectionResult _return = new DataSectionResult();



            DataTable t = null;

            t = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

            // Esito is preset to the row count, so an empty result returns Esito 0 with
            // DatiSezione unset.
            _return.Esito = t.Rows.Count;

            if (t.Rows.Count == 0)
            {
                return _return;
            }
            else
            {
                toBeFound.Tipo = "Classi Rischio Credito";

                DataRow row;

                DataView dv = new DataView(t);
                // The sort by ordine affects only the BF branch. The other branch selects from the
                // unsorted t.
                dv.Sort = "ordine";
                DataTable t1 = dv.ToTable();
                
                
                if (dataThread.Intermediario.ToUpper() == "BF")
                    row = t1.Rows[0];                
                else
                {
                    // Single quotes in the intermediary are doubled so the Select filter
                    // expression stays valid. If no row matches, datarow[0] throws
                    // IndexOutOfRangeException.
                    DataRow[] datarow = t.Select(" INTERMEDIARIO  = '" + dataThread.Intermediario.Replace("'","''") + "'");
                    row = datarow[0];
                    
                }

                DataSetS167 DS = new DataSetS167();

                DS.RischioCredito.Columns["CounterValue"].Caption = "Controvalore <br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
                DS.RischioCredito.Columns["Percentage"].Caption = "Peso <br> (%) &nbsp;";


                DataRow rowSRC = DS.RischioCredito.NewRow();


                rowSRC = DS.RischioCredito.NewRow();
                rowSRC["RiskClassName"] = "Soggetto a Rischio Credito";
                rowSRC["CounterValue"] = fn.ConvertNum(Convert.ToDecimal(row["CTV_CreditRisk"]));
                // This percentage rounds away from zero, while the one below uses the default
                // to-even rounding. For example, 12.345 becomes 12.35 here but 12.34 there.
                rowSRC["Percentage"] = Decimal.Round(Convert.ToDecimal(row["PERC_CreditRisk"]), 2, MidpointRounding.AwayFromZero);
                rowSRC["Red"] = 252;
                rowSRC["Green"] = 202;
                rowSRC["Blue"] = 203;
                DS.RischioCredito.Rows.Add(rowSRC);

                rowSRC = DS.ChartData.NewRow();
                rowSRC["Percentage"] = Decimal.Round(Convert.ToDecimal(row["PERC_CreditRisk"]), 2, MidpointRounding.AwayFromZero);
                rowSRC["Red"] = 252;
                rowSRC["Green"] = 202;
                rowSRC["Blue"] = 203;
                DS.ChartData.Rows.Add(rowSRC);


                rowSRC = DS.RischioCredito.NewRow();
                rowSRC["RiskClassName"] = "Non soggetto a Rischio Credito";
                rowSRC["CounterValue"] = fn.ConvertNum(Convert.ToDecimal(row["CTV_na"]));
                rowSRC["Percentage"] = Decimal.Round(Convert.ToDecimal(row["PERC_na"]), 2);
                rowSRC["Red"] = 183;
                rowSRC["Green"] = 203;
                rowSRC["Blue"] = 227;
                DS.RischioCredito.Rows.Add(rowSRC);

                rowSRC = DS.ChartData.NewRow();
                // The chart value for the non-subject share is taken without rounding, unlike the
                // table value above.
                rowSRC["Percentage"] = Convert.ToDecimal(row["PERC_na"]);
                rowSRC["Red"] = 183;
                rowSRC["Green"] = 203;
                rowSRC["Blue"] = 227;
                DS.ChartData.Rows.Add(rowSRC);


                if (Convert.ToDecimal(row["CTV_Notcovered"]) > 0)
                {
                    

                    DataRow rowPC = DS.PatrimonioCoperto.NewRow();
                    rowPC["RiskclassName"] = "Patrimonio coperto";

                    Decimal ctvtotale = 0;
                    
                    // The CounterValue strings formatted by ConvertNum are parsed back with
                    // Decimal.Parse in the current culture to get the covered total.
                    for (int i = 0; i < DS.RischioCredito.Rows.Count; i++)
                        ctvtotale += Decimal.Parse(DS.RischioCredito.Rows[i]["CounterValue"].ToString());


                    rowPC["CounterValue"] = ctvtotale;


                    Decimal percentuale = 0;
                    
                    DataRow rowTempMaxValue = DS.RischioCredito.Rows[0]; 
                    Decimal pMax = 0;
                    bool ModificaMax = false;
                    // The loop sums the table percentages and keeps the first largest one.
                    // ModificaMax stays false only when no percentage is above 0.
                    for (int i = 0; i < DS.RischioCredito.Rows.Count; i++)
                    {
                        Decimal p = Convert.ToDecimal(DS.RischioCredito.Rows[i]["Percentage"]);

                        percentuale += p;

                        if (p > pMax)
                        {
                            rowTempMaxValue = DS.RischioCredito.Rows[i];
                            pMax = p;
                            ModificaMax = true;
                        }
                    }

                    DataRow rowPNC = DS.PatrimonioNonCoperto.NewRow();
                    rowPNC["RiskclassName"] = "Patrimonio non rappresentabile";
                    rowPNC["CounterValue"] = Convert.ToDecimal(row["CTV_Notcovered"]);

                    // Example: 60.33 and 39.66 sum to 99.99, so 0.01 is added to the 60.33 row,
                    // making it 60.34, and percentuale becomes 100.
                    Decimal valoreRimanente = 100 - percentuale;

                    if (valoreRimanente != 0)
                    {
                        if (ModificaMax)
                        {
                            rowTempMaxValue["Percentage"] = Convert.ToDecimal(rowTempMaxValue["Percentage"]) + valoreRimanente;
                            percentuale += valoreRimanente;
                        }
                        else
                        {
                            rowTempMaxValue["Percentage"] = Convert.ToDecimal(rowTempMaxValue["Percentage"]);
                        }
                    }

                    DS.PatrimonioNonCoperto.Rows.Add(rowPNC);

                    // The covered percentage is the sum after rebalancing. That is 100 whenever a
                    // positive maximum existed.
                    rowPC["Percentage"] = percentuale;

                    DS.PatrimonioCoperto.Rows.Add(rowPC);
                }
                else
                {
                    // Without uncovered assets the same rebalance runs, but no covered or
                    // non-representable rows are added.
                    Decimal percentuale = 0;
                    DataRow rowTempMaxValue = DS.RischioCredito.Rows[0];
                    Decimal pMax = 0;

                    for (int i = 0; i < DS.RischioCredito.Rows.Count; i++)
                    {
                        Decimal p = Convert.ToDecimal(DS.RischioCredito.Rows[i]["Percentage"]);

                        percentuale += p;

                        if (p > pMax)
                        {
                            rowTempMaxValue = DS.RischioCredito.Rows[i];
                            pMax = p;
                        }
                    }

                    Decimal valoreRimanente = 100 - percentuale;

                    if (valoreRimanente != 0)
                    {
                        rowTempMaxValue["Percentage"] = Convert.ToDecimal(rowTempMaxValue["Percentage"]) + valoreRimanente;
                    }
                }


                FormatNum funzioni = new FormatNum();

                DataRow rowRCT = DS.RischioCreditoTotal.NewRow();
                rowRCT["Totale"] = "";

                Decimal partiteViaggianti = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;

                // Diagnosis reports for COMPLESSIVO or BF get the asterisk on a negative account
                // total, on in-transit items or on a non-zero self negative total. Monitoring
                // reports get it on the first two conditions for any intermediary.
                if ((dataThread.TotalNegativeCurrentAccountValue < 0 || partiteViaggianti != 0 || dataThread.TotalSelfNegCurrentAccountValue != 0) && (dataThread.Intermediario.ToUpper() == "COMPLESSIVO" || dataThread.Intermediario.ToUpper() == "BF") && dataThread.TipoReport.ToUpper() == TipoReport.DIAGNOSI.ToString())
                {
                    rowRCT["CounterValue"] = funzioni.ConvertNum(Convert.ToDecimal(row["CTV_TOT"])) + "*";
                }
                else if ((dataThread.TotalNegativeCurrentAccountValue < 0 || partiteViaggianti != 0) && dataThread.TipoReport.ToUpper() == TipoReport.MONITORAGGIO.ToString())
                {
                    rowRCT["CounterValue"] = funzioni.ConvertNum(Convert.ToDecimal(row["CTV_TOT"])) + "*";
                }
                else
                {
                    rowRCT["CounterValue"] = funzioni.ConvertNum(Convert.ToDecimal(row["CTV_TOT"]));
                }

                // The total percentage is set to 100 only when nothing is uncovered. Otherwise it
                // is left unset.
                if (Convert.ToDecimal(row["CTV_Notcovered"]) == 0)
                    rowRCT["Percentage"] = 100;

                DS.RischioCreditoTotal.Rows.Add(rowRCT);
                
                _return.DatiSezione = DS;

                // Esito counts every query row, not only the single row used to build the section.
                _return.Esito = t.Rows.Count;

                return _return;
            }
        }
    }
}
