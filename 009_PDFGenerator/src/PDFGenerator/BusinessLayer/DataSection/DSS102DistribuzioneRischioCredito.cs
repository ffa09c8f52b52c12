/*
 * Builds the credit-risk distribution section. It runs the section query and picks one summary row
 * for the selected intermediary. From that row it fills a DataSetS102 with two classes (subject
 * and not subject to credit-risk assessment), a chart table with the same percentages and colours,
 * a covered/uncovered split and a total row. Colours are found by setting the shared toBeFound
 * field to a type and class code. findRightColors then returns an index into
 * ClsFunzioniGeneriche.Colors. Table percentages are corrected to add up to exactly 100. The
 * report type, intermediary, negative current account and pending amounts from dataThread decide
 * whether the total carries an asterisk. An empty query returns Esito 0 and no dataset.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    internal class DSS102DistribuzioneRischioCredito : IDataSection {
        #region IDataSection Members

        /// <summary>
        /// This is the lookup key for the colour search. Tipo and Codice are overwritten during
        /// every call, so the instance only holds the last key searched.
        /// </summary>
        private StructColor toBeFound = new StructColor();

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql,
                                                DataThread dataThread)
        {
            FormatNum formatNum = new FormatNum();
            DataSectionResult result = new DataSectionResult();
            int index = 0;

            DataTable dt = null;
            dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            result.Esito = dt.Rows.Count;
            if (dt.Rows.Count == 0)
            {
                return result;
            }
            else
            {
                toBeFound.Tipo = "Classi Rischio Credito";

                // Prendo i dati relativi alla BF
                DataRow totaleBf;

                //in caso di una query che adopera lo stored procedure nuovo delle distribuizioni
                DataView view = new DataView(dt);
                // Sorting on "ordine" makes t1's first row the one with the lowest ordine. That
                // row is the summary used for monitoring reports and for the BF intermediary.
                view.Sort = "ordine";
                DataTable t1 = view.ToTable();

                // The report type is compared in upper case, so "Monitoraggio" and "MONITORAGGIO"
                // both take this branch.
                if (dataThread.TipoReport.ToUpper() == "MONITORAGGIO") //Calcoli relativi al monitoraggio
                {
                    totaleBf = t1.Rows[0];
                }
                else //Calcoli relativi alla diagnosi
                {
                    if (dataThread.Intermediario.ToUpper() == "BF")
                    {
                        totaleBf = t1.Rows[0];
                    }
                    else
                    {
                        DataRow[] tableRow;
                        // Other intermediaries are looked up by name in the unsorted table. Single
                        // quotes are doubled to keep the filter expression valid. The filter must
                        // match at least one row, because the first match is used.
                        tableRow = dt.Select(" INTERMEDIARIO  = '" +
                                             dataThread.Intermediario.Replace("'", "''") + "'");
                        totaleBf = tableRow[0];
                    }
                }

                // Creo record per gli elementi della distribuzione
                DataSetS102 ds = new DataSetS102();
                //Imposto i title della tabella "Distribuzione del Rischio Credito"
                ds.RischioCredito.Columns["CounterValue"].Caption = "Controvalore <br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
                // The captions contain HTML line breaks and non-breaking spaces that end up in the
                // table headers.
                ds.RischioCredito.Columns["Percentage"].Caption = "Peso <br> (%) &nbsp;";


                // Creazione record RISCHIOCREDITO
                DataRow riskCreditDistribution = ds.RischioCredito.NewRow();
                //RSKCL4 - Soggetto a Credit Risk
                toBeFound.Codice = "RSKCL4";
                // The returned index is used for all three colour components of both the table row
                // and the chart row of this class.
                index = ClsFunzioniGeneriche.findRightColors(toBeFound);

                riskCreditDistribution = ds.RischioCredito.NewRow();
                riskCreditDistribution["RiskClassName"] = "Soggetto a valutazione di Rischio Credito";
                riskCreditDistribution["CounterValue"] =
                    formatNum.ConvertNum(Convert.ToDecimal(totaleBf["CTV_CreditRisk"]));
                // This percentage is rounded to 2 decimals with halves going away from zero, so
                // 12.345 becomes 12.35.
                riskCreditDistribution["Percentage"] = decimal.Round(Convert.ToDecimal(totaleBf["PERC_CreditRisk"]), 2,
                                                                     MidpointRounding.AwayFromZero);
                riskCreditDistribution["Red"] = ClsFunzioniGeneriche.Colors[index].Red;
                riskCreditDistribution["Green"] = ClsFunzioniGeneriche.Colors[index].Green;
                riskCreditDistribution["Blue"] = ClsFunzioniGeneriche.Colors[index].Blue;
                ds.RischioCredito.Rows.Add(riskCreditDistribution);

                // The chart row repeats the rounded percentage and the colour, with no class name
                // or amount.
                riskCreditDistribution = ds.ChartData.NewRow();
                riskCreditDistribution["Percentage"] = decimal.Round(Convert.ToDecimal(totaleBf["PERC_CreditRisk"]), 2,
                                                                     MidpointRounding.AwayFromZero);
                riskCreditDistribution["Red"] = ClsFunzioniGeneriche.Colors[index].Red;
                riskCreditDistribution["Green"] = ClsFunzioniGeneriche.Colors[index].Green;
                riskCreditDistribution["Blue"] = ClsFunzioniGeneriche.Colors[index].Blue;
                ds.ChartData.Rows.Add(riskCreditDistribution);

                //RSKCL0 - Non soggetto a Credit Risk
                toBeFound.Codice = "RSKCL0";
                index = ClsFunzioniGeneriche.findRightColors(toBeFound);

                riskCreditDistribution = ds.RischioCredito.NewRow();
                riskCreditDistribution["RiskClassName"] = "Non soggetto a valutazione di Rischio Credito";
                riskCreditDistribution["CounterValue"] = formatNum.ConvertNum(Convert.ToDecimal(totaleBf["CTV_na"]));
                // decimal.Round without a mode rounds halves to even, so 12.345 becomes 12.34
                // here. The chart row below takes PERC_na without rounding.
                riskCreditDistribution["Percentage"] = decimal.Round(Convert.ToDecimal(totaleBf["PERC_na"]), 2);
                riskCreditDistribution["Red"] = ClsFunzioniGeneriche.Colors[index].Red;
                riskCreditDistribution["Green"] = ClsFunzioniGeneriche.Colors[index].Green;
                riskCreditDistribution["Blue"] = ClsFunzioniGeneriche.Colors[index].Blue;
                ds.RischioCredito.Rows.Add(riskCreditDistribution);

                riskCreditDistribution = ds.ChartData.NewRow();
                riskCreditDistribution["Percentage"] = Convert.ToDecimal(totaleBf["PERC_na"]);
                riskCreditDistribution["Red"] = ClsFunzioniGeneriche.Colors[index].Red;
                riskCreditDistribution["Green"] = ClsFunzioniGeneriche.Colors[index].Green;
                riskCreditDistribution["Blue"] = ClsFunzioniGeneriche.Colors[index].Blue;
                ds.ChartData.Rows.Add(riskCreditDistribution);

                //creazione record PORTAFOGLIO COPERTO/NON COPERTO
                if (Convert.ToDecimal(totaleBf["CTV_Notcovered"]) > 0)
                {
                    // Patrimonio coperto
                    DataRow coperto = ds.PatrimonioCoperto.NewRow();
                    coperto["RiskclassName"] = "Patrimonio coperto";
                    // The covered amount is the sum of the two class amounts. Each amount is
                    // parsed back from its ConvertNum text with decimal.Parse in the current
                    // culture, so that text must read as a number.
                    decimal controvalore = 0;
                    for (int i = 0; i < ds.RischioCredito.Rows.Count; i++)
                        controvalore += decimal.Parse(ds.RischioCredito.Rows[i]["CounterValue"].ToString());
                    coperto["CounterValue"] = controvalore;
                    decimal PercentageSum = 0;
                    // The search starts from the first row and moves only to a strictly larger
                    // percentage, so on a tie the earlier row receives the correction. check
                    // becomes true as soon as any row is above zero.
                    DataRow corretto = ds.RischioCredito.Rows[0]; // Percentage da correggere
                    decimal maxPerc = 0;
                    bool check = false;
                    for (int i = 0; i < ds.RischioCredito.Rows.Count; i++)
                    {
                        decimal percentuale = Convert.ToDecimal(ds.RischioCredito.Rows[i]["Percentage"]);
                        PercentageSum += percentuale;
                        if (percentuale > maxPerc)
                        {
                            corretto = ds.RischioCredito.Rows[i];
                            maxPerc = percentuale;
                            check = true;
                        }
                    }

                    // Patrimonio non coperto
                    DataRow nonCoperto = ds.PatrimonioNonCoperto.NewRow();
                    nonCoperto["RiskclassName"] = "Patrimonio non coperto";
                    nonCoperto["CounterValue"] = Convert.ToDecimal(totaleBf["CTV_Notcovered"]);
                    decimal x100 = 100;
                    // delta is the rounding gap. For example, 66.67 + 33.34 = 100.01 gives a delta
                    // of -0.01, and the larger row becomes 66.66. PercentageSum moves by the same
                    // delta, so the covered row ends at 100. When no row was positive, the
                    // percentages keep their values and the sum is left as it was.
                    decimal delta = x100 - PercentageSum;
                    if (delta != 0)
                    {
                        if (check)
                        {
                            corretto["Percentage"] = Convert.ToDecimal(corretto["Percentage"]) + delta;
                            PercentageSum += delta;
                        }
                        else
                        {
                            corretto["Percentage"] = Convert.ToDecimal(corretto["Percentage"]);
                        }
                    }

                    //Metto il record
                    ds.PatrimonioNonCoperto.Rows.Add(nonCoperto);

                    //Metto record
                    coperto["Percentage"] = PercentageSum;
                    ds.PatrimonioCoperto.Rows.Add(coperto);
                }
                else
                {
                    // This branch runs when nothing is uncovered. It applies the same correction
                    // without the positive check. If both percentages are 0, the first row stays
                    // selected, takes the whole delta and becomes 100.
                    decimal PercentageSum = 0;
                    DataRow corretto = ds.RischioCredito.Rows[0]; // Percentage da correggere
                    decimal maxPerc = 0;

                    for (int i = 0; i < ds.RischioCredito.Rows.Count; i++)
                    {
                        decimal percentuale = Convert.ToDecimal(ds.RischioCredito.Rows[i]["Percentage"]);
                        PercentageSum += percentuale;
                        if (percentuale > maxPerc)
                        {
                            corretto = ds.RischioCredito.Rows[i];
                            maxPerc = percentuale;
                        }
                    }
                    decimal x100 = 100;
                    decimal delta = x100 - PercentageSum;
                    if (delta != 0)
                    {
                        corretto["Percentage"] = Convert.ToDecimal(corretto["Percentage"]) + delta;
                    }
                }

                FormatNum numFormatter = new FormatNum();
                DataRow rischioCreditoTotal = ds.RischioCreditoTotal.NewRow();
                rischioCreditoTotal["Totale"] = "Patrimonio totale";

                //Memorizzo il valore delle partite viaggianti dell'avanzamento investimento e disinvestimento
                decimal vp_investimento = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;

                //Se ho conto corrente negativo o partite viaggianti diverse da 0 deve apparire * sotto la tabelle (inquadramento rischi)
                if ((dataThread.TotalNegativeCurrentAccountValue < 0 || vp_investimento != 0) && (dataThread.Intermediario.ToUpper() == "COMPLESSIVO" || dataThread.Intermediario.ToUpper() == "BF") && 
                    dataThread.TipoReport.ToUpper() == TipoReport.DIAGNOSI.ToString())
                {
                    // The formatted CTV_TOT gets a trailing "*" when the current account is
                    // negative or the pending investment plus disinvestment is non-zero. In
                    // diagnosis reports this applies only to COMPLESSIVO or BF. In monitoring
                    // reports it applies to any intermediary. The report type is matched against
                    // the enum member names.
                    rischioCreditoTotal["CounterValue"] = numFormatter.ConvertNum(Convert.ToDecimal(totaleBf["CTV_TOT"])) + "*";
                }//Se ho conto corrente negativo o partite viaggianti diverse da 0 e tipo report è monitor, al counter value si aggiunge *
                else if ((dataThread.TotalNegativeCurrentAccountValue < 0 || vp_investimento != 0)  &&
                    dataThread.TipoReport.ToUpper() == TipoReport.MONITORAGGIO.ToString())
                {
                    rischioCreditoTotal["CounterValue"] = numFormatter.ConvertNum(Convert.ToDecimal(totaleBf["CTV_TOT"])) + "*";
                }
                else
                {
                    rischioCreditoTotal["CounterValue"] = numFormatter.ConvertNum(Convert.ToDecimal(totaleBf["CTV_TOT"]));
                }
                
                // The total percentage is written as 100 only when the uncovered amount is exactly
                // zero. Otherwise that column is not set.
                if (Convert.ToDecimal(totaleBf["CTV_Notcovered"]) == 0)
                    rischioCreditoTotal["Percentage"] = 100;
                ds.RischioCreditoTotal.Rows.Add(rischioCreditoTotal);

                result.DatiSezione = ds;
                // Esito is the query row count, the same value assigned right after the query.
                result.Esito = dt.Rows.Count;
                return result;
            }
        }
        #endregion
    }
}
