/*
 * Builds the issuer table for a report section from one query. It reads the rows through
 * SectionManager.GetDataSection, keeps those for the current intermediary, takes at most three of
 * them, and turns each into an EmittentiRow of a new DataSetS168. For each kept row, the ten
 * risk-class flags and the nc flag become a risk label. The bond and stock countervalues and the
 * concentration are formatted through FormatNum, and GetRating joins the rating columns into a
 * single label. The result carries the filled dataset and, as Esito, the number of rows added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using NLog;

namespace PDFGenerator.BusinessLayer.DataSection
{
    /// <summary>
    /// Keeps no state between calls, so each call works only on its three arguments.
    /// </summary>
    class DSS168TabellaEmittenti : IDataSection
    {
        /// <summary>
        /// When the query yields no rows, returns early with Esito 0 and without setting
        /// DatiSezione; otherwise Esito is set again at the end to the number of issuer rows
        /// written.
        /// </summary>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult dataSectionResult = new DataSectionResult();

            DataTable dt = null;

            dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

            // Provisional outcome, used only by the early return below; it is overwritten once the
            // rows are built.
            dataSectionResult.Esito = dt.Rows.Count;

            if (dt.Rows.Count == 0)
                return dataSectionResult;

            //Creo un dataset ad hoc 
            FormatNum fnFormatNum = new FormatNum();
            DataSetS168 dsDataSetS168 = new DataSetS168();

            //Valorizzo il dataset
            DataSetS168.EmittentiRow drEmittentiRow;

            //Ordino i valori in funzione del parametro di intermediario
            DataRow[] drs;
            // Single quotes are doubled so the intermediary can sit inside the quoted literal of
            // the DataTable.Select filter; upper-casing and trimming let "bf " or "Complessivo"
            // match the two special names.
            string nomeIntCorrente = dataThread.Intermediario.Replace("'", "''").ToUpper().Trim();
            // For BF or COMPLESSIVO, only rows tagged with that same intermediary are taken, in
            // the table's own order. For any other intermediary, every row not tagged with either
            // name is taken, sorted by concentration from highest to lowest, so the three kept
            // below are the most concentrated issuers.
            if (nomeIntCorrente.Equals("BF") || nomeIntCorrente.Equals("COMPLESSIVO"))
                drs = dt.Select("INTERMEDIARIO = '" + nomeIntCorrente + "'");
            
            else
               drs = dt.Select("INTERMEDIARIO NOT IN ('BF','COMPLESSIVO')", "concentration desc");

            //Limito l'esito della sezione a 3 righe
            int righe = 3;

            // With fewer than three matching rows all of them are kept; e.g. 2 matches give righe
            // 2, while 5 matches give righe 3, the first three in the chosen order.
            if (drs.Length < 3)
                righe = drs.Length;

              for (int i = 0; i < righe; i++)
            {
                DataRow dr = drs[i];
                // Convert.ToBoolean throws on DBNull, so each flag column needs a non-null value
                // in every selected row.
                bool flg_riskclass1 = Convert.ToBoolean(dr["flg_riskclass1"]);
                bool flg_riskclass2 = Convert.ToBoolean(dr["flg_riskclass2"]);
                bool flg_riskclass3 = Convert.ToBoolean(dr["flg_riskclass3"]);
                bool flg_riskclass4 = Convert.ToBoolean(dr["flg_riskclass4"]);
                bool flg_riskclass5 = Convert.ToBoolean(dr["flg_riskclass5"]);
                bool flg_riskclass6 = Convert.ToBoolean(dr["flg_riskclass6"]);
                bool flg_riskclass7 = Convert.ToBoolean(dr["flg_riskclass7"]);
                bool flg_riskclass8 = Convert.ToBoolean(dr["flg_riskclass8"]);
                bool flg_riskclass9 = Convert.ToBoolean(dr["flg_riskclass9"]);
                bool flg_riskclass10 = Convert.ToBoolean(dr["flg_riskclass10"]);
                bool nc = Convert.ToBoolean(dr["nc"]);

                drEmittentiRow = dsDataSetS168.Emittenti.NewEmittentiRow();
                drEmittentiRow.Emittente = dr["Issuer"].ToString();
                // count tallies the set risk classes, and setto records whether a label is already
                // written, so the " - " separator goes only between labels.
                short count = 0;
                bool setto = false;
                // With no class flagged the label is "n.a."; if nc is also true, the else branch
                // below replaces it with "n.c.".
                if (!flg_riskclass1 && !flg_riskclass2 && !flg_riskclass3 && !flg_riskclass4 && !flg_riskclass5 &&
                    !flg_riskclass6 &&
                    !flg_riskclass7 && !flg_riskclass8 && !flg_riskclass9 &&
                    !flg_riskclass10)
                {
                    drEmittentiRow.Rischio = "n.a.";
                }
                // When nc is true no class is appended and count stays 0, so the label is just
                // "n.c." with no asterisk.
                if (!nc)
                {
                    // Each set flag appends its label in ascending class order; e.g. flags 2 and 5
                    // give "Rischio 2/10 - Rischio 5/10".
                    if (flg_riskclass1)
                    {
                        count++;
                        drEmittentiRow.Rischio +="Rischio 1/10";
                        setto = true;
                    }
                    if (flg_riskclass2)
                    {
                        count++;
                        if (setto)
                            drEmittentiRow.Rischio += " - Rischio 2/10";
                        else
                            drEmittentiRow.Rischio += "Rischio 2/10";
                        setto = true;
                    }
                    if (flg_riskclass3)
                    {
                        count++;
                        if (setto)
                            drEmittentiRow.Rischio += " - Rischio 3/10";
                        else
                            drEmittentiRow.Rischio += "Rischio 3/10";
                        setto = true;
                    }
                    if (flg_riskclass4)
                    {
                        count++;
                        if (setto)
                            drEmittentiRow.Rischio += " - Rischio 4/10";
                        else
                            drEmittentiRow.Rischio += "Rischio 4/10";
                        setto = true;
                    }
                    if (flg_riskclass5)
                    {
                        count++;
                        if (setto)
                            drEmittentiRow.Rischio += " - Rischio 5/10";
                        else
                            drEmittentiRow.Rischio += "Rischio 5/10";
                        setto = true;
                    }
                    if (flg_riskclass6)
                    {
                        count++;
                        if (setto)
                            drEmittentiRow.Rischio += " - Rischio 6/10";
                        else
                            drEmittentiRow.Rischio += "Rischio 6/10";
                        setto = true;
                    }
                    if (flg_riskclass7)
                    {
                        count++;
                        if (setto)
                            drEmittentiRow.Rischio += " - Rischio 7/10";
                        else
                            drEmittentiRow.Rischio += "Rischio 7/10";
                        setto = true;
                    }
                    if (flg_riskclass8)
                    {
                        count++;
                        if (setto)
                            drEmittentiRow.Rischio += " - Rischio 8/10";
                        else
                            drEmittentiRow.Rischio += "Rischio 8/10";
                        setto = true;
                    }
                    if (flg_riskclass9)
                    {
                        count++;
                        if (setto)
                            drEmittentiRow.Rischio += " - Rischio 9/10";
                        else
                            drEmittentiRow.Rischio += "Rischio 9/10";
                        setto = true;
                    }
                    if (flg_riskclass10)
                    {
                        count++;
                        if (setto)
                            drEmittentiRow.Rischio += " - Rischio 10/10";
                        else
                            drEmittentiRow.Rischio += "Rischio 10/10";
                        setto = true;
                    }
                    // More than four classes switch to a compact form: the label built above is
                    // discarded and the numbers are joined by hyphens, e.g. classes 1, 3, 4, 6 and
                    // 9 give "Rischio 1-3-4-6-9/10".
                    if (count > 4)
                    {
                        drEmittentiRow.Rischio = String.Empty;
                        setto = false;
                        if (flg_riskclass1)
                        {
                            drEmittentiRow.Rischio += "1";
                            setto = true;
                        }
                        if (flg_riskclass2)
                        {
                            if (setto)
                                drEmittentiRow.Rischio += "-2";
                            else
                                drEmittentiRow.Rischio += "2";
                            setto = true;
                        }
                        if (flg_riskclass3)
                        {
                            if (setto)
                                drEmittentiRow.Rischio += "-3";
                            else
                                drEmittentiRow.Rischio += "3";
                            setto = true;
                        }
                        if (flg_riskclass4)
                        {
                            if (setto)
                                drEmittentiRow.Rischio += "-4";
                            else
                                drEmittentiRow.Rischio += "4";
                            setto = true;
                        }
                        if (flg_riskclass5)
                        {
                            if (setto)
                                drEmittentiRow.Rischio += "-5";
                            else
                                drEmittentiRow.Rischio += "5";
                            setto = true;
                        }
                        if (flg_riskclass6)
                        {
                            if (setto)
                                drEmittentiRow.Rischio += "-6";
                            else
                                drEmittentiRow.Rischio += "6";
                            setto = true;
                        }
                        if (flg_riskclass7)
                        {
                            if (setto)
                                drEmittentiRow.Rischio += "-7";
                            else
                                drEmittentiRow.Rischio += "7";
                            setto = true;
                        }
                        if (flg_riskclass8)
                        {
                            if (setto)
                                drEmittentiRow.Rischio += "-8";
                            else
                                drEmittentiRow.Rischio += "8";
                            setto = true;
                        }
                        if (flg_riskclass9)
                        {
                            if (setto)
                                drEmittentiRow.Rischio += "-9";
                            else
                                drEmittentiRow.Rischio += "9";
                            setto = true;
                        }
                        if (flg_riskclass10)
                        {
                            if (setto)
                                drEmittentiRow.Rischio += "-10";
                            else
                                drEmittentiRow.Rischio += "10";
                            setto = true;
                        }

                        // Wraps the joined numbers in the same "Rischio " prefix and "/10" suffix
                        // used by the long form.
                        drEmittentiRow.Rischio = "Rischio " + drEmittentiRow.Rischio + "/10";
                    }
                }
                else
                    drEmittentiRow.Rischio = "n.c.";
                // Any issuer with two or more classes gets an asterisk and the Nota flag, in both
                // the long and the compact form; e.g. "Rischio 2/10 - Rischio 5/10*".
                if (count > 1)
                {
                    drEmittentiRow.Rischio += "*";
                    drEmittentiRow.Nota = true;
                }

                // Countervalues are stored as display strings produced by FormatNum.ConvertNum,
                // not as numbers.
                drEmittentiRow.CtvObbligazionario = fnFormatNum.ConvertNum(dr["bondsCounterValue"]);
                drEmittentiRow.CtvAzionario = fnFormatNum.ConvertNum(dr["stocksCounterValue"]);
              
                // The full-portfolio view reads the per-issuer concentration column, and every
                // other intermediary reads the concentration column used for the sort above; this
                // test upper-cases the raw intermediary without trimming it.
                if  (dataThread.Intermediario.ToUpper() == "COMPLESSIVO")
                
                    drEmittentiRow.Concentrazione = fnFormatNum.ConvertPerformance(dr["concentration_issuer"]);
                else
                    drEmittentiRow.Concentrazione = fnFormatNum.ConvertPerformance(dr["concentration"]);

                if (Convert.ToDouble(dr["bondsCounterValue"]) <= 0 && !nc)
                    drEmittentiRow.Rischio = "n.a.";

                // The rating label comes only from the RATING_ columns of the same source row.
                drEmittentiRow.Rating = GetRating(dr);

                // Under the BF intermediary, the bond countervalue of the four issuers named here
                // is shown as "N.D." instead of the formatted number; the names must match
                // exactly, case included.
                if (nomeIntCorrente.Equals("BF"))
                {
                    if (drEmittentiRow.Emittente.Equals("CASSA DI RISPARMIO DI FERRARA SPA") ||
                        drEmittentiRow.Emittente.Equals("BANCA DELLE MARCHE") ||
                        drEmittentiRow.Emittente.Equals("BANCA POPOLARE DELL'ETRURIA E DEL LAZIO - SOCIETA' COOPERATI") ||
                        drEmittentiRow.Emittente.Equals("CASSA DI RISPARMIO DELLA PROVINCIA DI CHIETI")
                        )
                    {
                        drEmittentiRow.CtvObbligazionario = "N.D.";
                    }
                }

                // Rows are added in the order produced by the selection, which is the order the
                // table shows.
                dsDataSetS168.Emittenti.AddEmittentiRow(drEmittentiRow);

            }//for


            // Final outcome is the number of issuer rows written, from 0 to 3; it is 0 when the
            // query returned rows but none passed the intermediary filter.
            dataSectionResult.Esito = dsDataSetS168.Emittenti.Rows.Count;
            dataSectionResult.DatiSezione = dsDataSetS168;
            return dataSectionResult;
        }

        /// <summary>
        /// Walks the rating columns from AAA down to D and then na, adding the label of every
        /// column whose text is not "0"; a DBNull column turns into an empty string and so also
        /// adds its label. The separator is recomputed before each check, so " / " appears only
        /// between labels: e.g. AA and BBB non-zero give "AA / BBB", and no non-zero column gives
        /// "n.a.". Every listed column must exist in the row, or the indexer throws.
        /// </summary>
        private string GetRating(DataRow dr)
        {
            string ritorno = "";
            string separatore = "";                      
            if (!dr["RATING_AAA"].ToString().Equals("0"))            
                ritorno = ritorno + separatore + "AAA";
            
            separatore = !ritorno.Equals("")?" / ":"";
            if (!dr["RATING_AAp"].ToString().Equals("0"))           
                ritorno = ritorno + separatore + "AA+";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_AA"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "AA";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_AAm"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "AA-";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_Ap"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "A+";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_A"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "A";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_Am"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "A-";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_BBBp"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "BBB+";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_BBB"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "BBB";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_BBBm"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "BBB-";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_BBp"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "BB+";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_BB"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "BB";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_BBm"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "BB-";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_Bp"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "B+";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_B"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "B";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_Bm"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "B-";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_CCCp"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "CCC+";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_CCC"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "CCC";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_CCCm"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "CCC-";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_CC"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "CC";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_C"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "C";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_D"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "D";

            separatore = !ritorno.Equals("") ? " / " : ""; ;
            if (!dr["RATING_na"].ToString().Equals("0"))
                ritorno = ritorno + separatore + "n.a.";

            if (ritorno.Equals(""))
                ritorno = "n.a.";


            return ritorno;

        }       
    }
}
