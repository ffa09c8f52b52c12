/*
 * Builds the issuer table. It keeps the query rows for one intermediary, takes at most the first
 * three, and turns each into an Emittenti row of a typed DataSetS103. Each row's risk text is
 * derived from ten boolean class flags and an "nc" flag. An asterisk and the Nota flag mark
 * issuers found in more than one class. Bond and stock amounts go through FormatNum.ConvertNum,
 * and concentration goes through ConvertPerformance, using a different source column for
 * COMPLESSIVO. An empty query returns Esito 0 and no dataset. Otherwise Esito is the number of
 * issuer rows produced, from 0 to 3.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    internal class DSS103TabellaEmittenti : IDataSection
    {
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql,
                                                DataThread dataThread)
        {
            DataSectionResult result = new DataSectionResult();
            DataTable dt = null;
            dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            result.Esito = dt.Rows.Count;

            if (dt.Rows.Count == 0)
            {
                return result;
            }
            else
            {
                FormatNum formatNum = new FormatNum();
                DataSetS103 ds = new DataSetS103();

                DataSetS103.EmittentiRow newrow;

                // metto il record relativo all'intermediario

                DataRow[] rowsTotal;
                // Diagnosis reports filter on the requested intermediary, with quotes doubled for
                // the filter syntax. Any other report type uses the BF rows. The report type is
                // compared in upper case.
                if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                    rowsTotal = dt.Select("INTERMEDIARIO= '" + dataThread.Intermediario.Replace("'", "''") + "'");
                else
                    rowsTotal = dt.Select("INTERMEDIARIO= 'BF'");

                // At most three issuers are shown. With two matching rows, number is 2. With none,
                // the loop does not run and the result holds an empty table with Esito 0.
                byte number = 3;
                if (rowsTotal.Length < 3)
                    number = (byte)rowsTotal.Length;

                for (byte index = 0; index < number; index++)
                {
                    // No sort expression is given to Select, so which three rows come first
                    // depends on the row order of the query data.
                    DataRow tmpRow = rowsTotal[index];

                    // Flag k marks risk class k of 10. Every flag, and nc, must convert to bool.
                    bool risk1 = Convert.ToBoolean(tmpRow["flg_riskclass1"]);
                    bool risk2 = Convert.ToBoolean(tmpRow["flg_riskclass2"]);
                    bool risk3 = Convert.ToBoolean(tmpRow["flg_riskclass3"]);
                    bool risk4 = Convert.ToBoolean(tmpRow["flg_riskclass4"]);
                    bool risk5 = Convert.ToBoolean(tmpRow["flg_riskclass5"]);
                    bool risk6 = Convert.ToBoolean(tmpRow["flg_riskclass6"]);
                    bool risk7 = Convert.ToBoolean(tmpRow["flg_riskclass7"]);
                    bool risk8 = Convert.ToBoolean(tmpRow["flg_riskclass8"]);
                    bool risk9 = Convert.ToBoolean(tmpRow["flg_riskclass9"]);
                    bool risk10 = Convert.ToBoolean(tmpRow["flg_riskclass10"]);
                    // When nc is set, the class text is replaced by "n.c.". The class count then
                    // stays 0, and the no-bonds check further down does not apply.
                    bool isSecurityRiskNA = Convert.ToBoolean(tmpRow["nc"]);


                    newrow = ds.Emittenti.NewEmittentiRow();
                    newrow.Emittente = tmpRow["Issuer"].ToString(); 

                    // nroriskclass counts the set flags. hasstarted tells whether a " - "
                    // separator must come before the next class.
                    short nroriskclass = 0;
                    bool hasstarted = false;
                    // When no flag is set, the text starts as "n.a.". The appends below then add
                    // nothing, so it stays "n.a." unless nc turns it into "n.c.".
                    if (!risk1 && !risk2 && !risk3 && !risk4 && !risk5 && !risk6 && !risk7 && !risk8 && !risk9 && !risk10)
                        newrow.Rischio = "n.a.";

                    if (!isSecurityRiskNA)
                    {
                        // Each set flag appends "Rischio k/10", in ascending class order and
                        // joined by " - ". For example, flags 3 and 4 give "Rischio 3/10 - Rischio
                        // 4/10".
                        if (risk1 == true)
                        {
                            nroriskclass = (short)(nroriskclass + 1);
                            newrow.Rischio += "Rischio 1/10";
                            hasstarted = true;
                        }
                        if (risk2 == true)
                        {
                            nroriskclass = (short)(nroriskclass + 1);
                            if (hasstarted)
                                newrow.Rischio += " - Rischio 2/10";
                            else
                                newrow.Rischio += "Rischio 2/10";
                            hasstarted = true;
                        }
                        if (risk3 == true)
                        {
                            nroriskclass = (short)(nroriskclass + 1);
                            if (hasstarted)
                                newrow.Rischio += " - Rischio 3/10";
                            else
                                newrow.Rischio += "Rischio 3/10";
                            hasstarted = true;
                        }
                        if (risk4 == true)
                        {
                            nroriskclass = (short)(nroriskclass + 1);
                            if (hasstarted)
                                newrow.Rischio += " - Rischio 4/10";
                            else
                                newrow.Rischio += "Rischio 4/10";
                            hasstarted = true;
                        }
                        if (risk5 == true)
                        {
                            nroriskclass = (short)(nroriskclass + 1);
                            if (hasstarted)
                                newrow.Rischio += " - Rischio 5/10";
                            else
                                newrow.Rischio += "Rischio 5/10";
                            hasstarted = true;
                        }
                        if (risk6 == true)
                        {
                            nroriskclass = (short)(nroriskclass + 1);
                            if (hasstarted)
                                newrow.Rischio += " - Rischio 6/10";
                            else
                                newrow.Rischio += "Rischio 6/10";
                            hasstarted = true;
                        }
                        if (risk7 == true)
                        {
                            nroriskclass = (short)(nroriskclass + 1);
                            if (hasstarted)
                                newrow.Rischio += " - Rischio 7/10";
                            else
                                newrow.Rischio += "Rischio 7/10";
                            hasstarted = true;
                        }
                        if (risk8 == true)
                        {
                            nroriskclass = (short)(nroriskclass + 1);
                            if (hasstarted)
                                newrow.Rischio += " - Rischio 8/10";
                            else
                                newrow.Rischio += "Rischio 8/10";
                            hasstarted = true;
                        }
                        if (risk9 == true)
                        {
                            nroriskclass = (short)(nroriskclass + 1);
                            if (hasstarted)
                                newrow.Rischio += " - Rischio 9/10";
                            else
                                newrow.Rischio += "Rischio 9/10";
                            hasstarted = true;
                        }
                        if (risk10 == true)
                        {
                            nroriskclass = (short)(nroriskclass + 1);
                            if (hasstarted)
                                newrow.Rischio += " - Rischio 10/10";
                            else
                                newrow.Rischio += "Rischio 10/10";
                            hasstarted = true;
                        }

                        //Se l’emittente e’ a piu’ di quattro classi di rischio specificarlo sulla scheda in questione, non piu’ come una sequenza di valori contenuti negli intervalli che lo caratterizzano ma indicando le sole classi di appartenenza
                        if (nroriskclass > 4)
                        {
                            // The long text is discarded and rebuilt as a dash-separated list of
                            // class numbers inside a single "Rischio .../10". For example, flags
                            // 1, 2, 3, 5 and 8 give "Rischio 1-2-3-5-8/10". With exactly four
                            // classes the long form stays.
                            newrow.Rischio = string.Empty;
                            hasstarted = false;
                            if (risk1 == true)
                            {
                                newrow.Rischio += "1";
                                hasstarted = true;
                            }
                            if (risk2 == true)
                            {
                                if (hasstarted)
                                    newrow.Rischio += "-2";
                                else
                                    newrow.Rischio += "2";
                                hasstarted = true;
                            }
                            if (risk3 == true)
                            {
                                if (hasstarted)
                                    newrow.Rischio += "-3";
                                else
                                    newrow.Rischio += "3";
                                hasstarted = true;
                            }
                            if (risk4 == true)
                            {
                                if (hasstarted)
                                    newrow.Rischio += "-4";
                                else
                                    newrow.Rischio += "4";
                                hasstarted = true;
                            }
                            if (risk5 == true)
                            {
                                if (hasstarted)
                                    newrow.Rischio += "-5";
                                else
                                    newrow.Rischio += "5";
                                hasstarted = true;
                            }
                            if (risk6 == true)
                            {
                                if (hasstarted)
                                    newrow.Rischio += "-6";
                                else
                                    newrow.Rischio += "6";
                                hasstarted = true;
                            }
                            if (risk7 == true)
                            {
                                if (hasstarted)
                                    newrow.Rischio += "-7";
                                else
                                    newrow.Rischio += "7";
                                hasstarted = true;
                            }
                            if (risk8 == true)
                            {
                                if (hasstarted)
                                    newrow.Rischio += "-8";
                                else
                                    newrow.Rischio += "8";
                                hasstarted = true;
                            }
                            if (risk9 == true)
                            {
                                if (hasstarted)
                                    newrow.Rischio += "-9";
                                else
                                    newrow.Rischio += "9";
                                hasstarted = true;
                            }
                            if (risk10 == true)
                            {
                                if (hasstarted)
                                    newrow.Rischio += "-10";
                                else
                                    newrow.Rischio += "10";
                                hasstarted = true;
                            }
                            // The prefix and the "/10" suffix are added once around the whole
                            // list, not around each number.
                            newrow.Rischio = "Rischio " + newrow.Rischio + "/10";
                        }

                    }
                    else
                        newrow.Rischio = "n.c.";

                    // Any count above one appends "*" and sets Nota. For example, two classes give
                    // "Rischio 3/10 - Rischio 4/10*". A row with a single class or with "n.c."
                    // gets no asterisk.
                    if (nroriskclass > 1)
                    {
                        newrow.Rischio += "*";
                        newrow.Nota = true;
                    }

                    // ConvertNum receives the raw column values, so the formatting of bond and
                    // stock amounts is left to FormatNum.
                    newrow.CtvObbligazionario = formatNum.ConvertNum(tmpRow["bondsCounterValue"]);
                    newrow.CtvAzionario = formatNum.ConvertNum(tmpRow["stocksCounterValue"]);
                    
                    // The COMPLESSIVO intermediary reads concentration_issuer. Any other
                    // intermediary reads concentration.
                    if (dataThread.Intermediario.ToUpper() == "COMPLESSIVO")
                        newrow.Concentrazione = formatNum.ConvertPerformance(tmpRow["concentration_issuer"]);
                    else
                        newrow.Concentrazione = formatNum.ConvertPerformance(tmpRow["concentration"]);

                    //succede per certi emittenti a cui non risultano obbligazioni a loro associate
                    if (Convert.ToDouble(tmpRow["bondsCounterValue"]) <= 0 && !isSecurityRiskNA)
                        newrow.Rischio = "n.a.";

                    // Before this append, a non-nc issuer with a bond amount of zero or less has
                    // had its text overwritten with "n.a.", whatever classes were set.
                    // bondsCounterValue must convert to double for that check.
                    ds.Emittenti.AddEmittentiRow(newrow);
                }

                // Esito is replaced by the number of issuer rows built, not the number of query
                // rows.
                result.Esito = ds.Emittenti.Rows.Count;
                result.DatiSezione = ds;
                return result;
            }
        }
    }
}
