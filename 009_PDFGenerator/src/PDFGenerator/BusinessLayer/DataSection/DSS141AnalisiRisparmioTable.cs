/*
 * Builds the issuer table for the savings analysis from the query rows whose INTERMEDIARIO is
 * 'BF', taking at most the first five. Each issuer row gets the issuer name, a risk-class label
 * built from ten boolean class flags, bond and stock counter-values, a concentration percentage
 * and a rating list from GetRating. The label has a long, a compact or a fixed-text form, chosen
 * by how many flags are set and by the nc flag. Issuers in more than one class get a "*" marker
 * and Nota.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    internal class DSS141AnalisiRisparmioTable : IDataSection
    {

        /// <summary>
        /// query restituisce i soli parametri, non il controvalore.
        /// </summary>
        #region IDataSection Members

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult oRis = new DataSectionResult();
            DataTable dati_dataset = null;
            dati_dataset = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            // For an empty query the method returns Esito 0 and no data set. Otherwise this value
            // is replaced by the issuer row count at the end.
            oRis.Esito = dati_dataset.Rows.Count;
            if (dati_dataset.Rows.Count == 0)
            {
                return oRis;
            }
            FormatNum formatta = new FormatNum();
            DataSetS141 ceTestataDataSet = new DataSetS141();

            #region <<<<<<<<<<<<<<<<<<<<<<<<<<< EMITTENTI TITOLI >>>>>>>>>>>>>>>>>>>>>>>>>>>>

            DataSetS141.EmittentiRow oNewRow;
            //Ordinamento mi porta fuori la riga delle partite viaggianti vedi docuemnteazione batch.
            DataRow[] rows = dati_dataset.Select("INTERMEDIARIO= 'BF'");

            // Only 'BF' rows are considered, in the order Select returns them, and the loop stops
            // at five: 3 matching rows give 3 issuers, and 8 give 5. If no row matches, the
            // Emittenti table stays empty even though the query returned data.
            int NEmittenti = 5;//Utilizzo il controllo al caricamento, direttamente su datasource
            if (rows.Length < NEmittenti)
                NEmittenti = rows.Length;
            for (int i = 0; i < NEmittenti; i++)
            {
                DataRow drEmittente = rows[i];
                bool flgRischio1 = Convert.ToBoolean(drEmittente["flg_riskclass1"]);
                bool flgRischio2 = Convert.ToBoolean(drEmittente["flg_riskclass2"]);
                bool flgRischio3 = Convert.ToBoolean(drEmittente["flg_riskclass3"]);
                bool flgRischio4 = Convert.ToBoolean(drEmittente["flg_riskclass4"]);
                bool flgRischio5 = Convert.ToBoolean(drEmittente["flg_riskclass5"]);
                bool flgRischio6 = Convert.ToBoolean(drEmittente["flg_riskclass6"]);
                bool flgRischio7 = Convert.ToBoolean(drEmittente["flg_riskclass7"]);
                bool flgRischio8 = Convert.ToBoolean(drEmittente["flg_riskclass8"]);
                bool flgRischio9 = Convert.ToBoolean(drEmittente["flg_riskclass9"]);
                bool flgRischio10 = Convert.ToBoolean(drEmittente["flg_riskclass10"]);
                // Convert.ToBoolean needs each flag column to hold a boolean or convertible value;
                // DBNull makes it throw InvalidCastException.
                bool flgNC = Convert.ToBoolean(drEmittente["nc"]);

                // The row is built through the typed NewEmittentiRow so the named properties can
                // be set, and it is added to the table only after every field is filled.
                oNewRow = ceTestataDataSet.Emittenti.NewEmittentiRow();
                oNewRow.Emittente = drEmittente["Issuer"].ToString();
                short counter_rischio = 0;
                // Position k of the array holds k when class k's flag is set and -1 otherwise. For
                // example, flags 2 and 3 set give {-1, 2, 3, -1, -1, -1, -1, -1, -1, -1}. The
                // array is filled whatever the nc flag says.
                oNewRow.RischioCreditoCodice = new decimal[] { (flgRischio1 ? 1 : -1), (flgRischio2 ? 2 : -1), (flgRischio3 ? 3 : -1), (flgRischio4 ? 4 : -1), (flgRischio5 ? 5 : -1), (flgRischio6 ? 6 : -1), (flgRischio7 ? 7 : -1), (flgRischio8 ? 8 : -1), (flgRischio9 ? 9 : -1), (flgRischio10 ? 10 : -1) };

                bool appendo = false;
                // With no class flag set, the label is "n.a." and the flag blocks below append
                // nothing. If nc is set, the label is replaced by "n.c." instead.
                if (!flgRischio1 && !flgRischio2 && !flgRischio3 && !flgRischio4 && !flgRischio5 && !flgRischio6 && !flgRischio7 && !flgRischio8 && !flgRischio9 && !flgRischio10)
                    oNewRow.Rischio = "n.a.";
                // When nc is false, each set flag appends "Rischio k/10", joined by " - " after
                // the first one, and increments counter_rischio. For example, flags 2 and 5 give
                // "Rischio 2/10 - Rischio 5/10" with a count of 2. When nc is true, no flag is
                // examined, the count stays 0 and the label is "n.c.".
                if (!flgNC)
                {
                    if (flgRischio1)
                    {
                        counter_rischio += 1;
                        oNewRow.Rischio += "Rischio 1/10";
                        appendo = true;
                    }
                    if (flgRischio2)
                    {
                        counter_rischio += 1;
                        if (appendo)
                            oNewRow.Rischio += " - Rischio 2/10";
                        else
                            oNewRow.Rischio += "Rischio 2/10";
                        appendo = true;

                    }
                    if (flgRischio3)
                    {
                        counter_rischio += 1;
                        if (appendo)
                            oNewRow.Rischio += " - Rischio 3/10";
                        else
                            oNewRow.Rischio += "Rischio 3/10";
                        appendo = true;

                    }
                    if (flgRischio4)
                    {
                        counter_rischio += 1;
                        if (appendo)
                            oNewRow.Rischio += " - Rischio 4/10";
                        else
                            oNewRow.Rischio += "Rischio 4/10";
                        appendo = true;

                    }
                    if (flgRischio5)
                    {
                        counter_rischio += 1;
                        if (appendo)
                            oNewRow.Rischio += " - Rischio 5/10";
                        else
                            oNewRow.Rischio += "Rischio 5/10";
                        appendo = true;

                    }
                    if (flgRischio6)
                    {
                        counter_rischio += 1;
                        if (appendo)
                            oNewRow.Rischio += " - Rischio 6/10";
                        else
                            oNewRow.Rischio += "Rischio 6/10";
                        appendo = true;

                    }
                    if (flgRischio7)
                    {
                        counter_rischio += 1;
                        if (appendo)
                            oNewRow.Rischio += " - Rischio 7/10";
                        else
                            oNewRow.Rischio += "Rischio 7/10";
                        appendo = true;

                    }
                    if (flgRischio8)
                    {
                        counter_rischio += 1;
                        if (appendo)
                            oNewRow.Rischio += " - Rischio 8/10";
                        else
                            oNewRow.Rischio += "Rischio 8/10";
                        appendo = true;

                    }
                    if (flgRischio9)
                    {
                        counter_rischio += 1;
                        if (appendo)
                            oNewRow.Rischio += " - Rischio 9/10";
                        else
                            oNewRow.Rischio += "Rischio 9/10";
                        appendo = true;

                    }
                    if (flgRischio10)
                    {
                        counter_rischio += 1;
                        if (appendo)
                            oNewRow.Rischio += " - Rischio 10/10";
                        else
                            oNewRow.Rischio += "Rischio 10/10";
                        appendo = true;

                    }
                    // With more than four classes, the long label is discarded and rebuilt as
                    // class numbers joined by "-". For example, flags 1, 2, 3, 4 and 7 give
                    // "Rischio 1-2-3-4-7/10". With exactly four classes the long form is kept.
                    if ((counter_rischio) > 4) //RISCHIO DI UN EMITTENTE
                    {
                        oNewRow.Rischio = "";
                        appendo = false;
                        if (flgRischio1)
                        {
                            oNewRow.Rischio += "1";
                            appendo = true;
                        }
                        if (flgRischio2)
                        {
                            if (appendo)
                                oNewRow.Rischio += "-2";
                            else
                                oNewRow.Rischio += "2";
                            appendo = true;

                        }
                        if (flgRischio3)
                        {
                            if (appendo)
                                oNewRow.Rischio += "-3";
                            else
                                oNewRow.Rischio += "3";
                            appendo = true;

                        }
                        if (flgRischio4)
                        {
                            if (appendo)
                                oNewRow.Rischio += "-4";
                            else
                                oNewRow.Rischio += "4";
                            appendo = true;

                        }
                        if (flgRischio5)
                        {
                            if (appendo)
                                oNewRow.Rischio += "-5";
                            else
                                oNewRow.Rischio += "5";
                            appendo = true;

                        }
                        if (flgRischio6)
                        {
                            if (appendo)
                                oNewRow.Rischio += "-6";
                            else
                                oNewRow.Rischio += "6";
                            appendo = true;

                        }
                        if (flgRischio7)
                        {
                            if (appendo)
                                oNewRow.Rischio += "-7";
                            else
                                oNewRow.Rischio += "7";
                            appendo = true;

                        }
                        if (flgRischio8)
                        {
                            if (appendo)
                                oNewRow.Rischio += "-8";
                            else
                                oNewRow.Rischio += "8";
                            appendo = true;

                        }
                        if (flgRischio9)
                        {
                            if (appendo)
                                oNewRow.Rischio += "-9";
                            else
                                oNewRow.Rischio += "9";
                            appendo = true;

                        }
                        if (flgRischio10)
                        {
                            if (appendo)
                                oNewRow.Rischio += "-10";
                            else
                                oNewRow.Rischio += "10";
                            appendo = true;

                        }

                        // Wraps the joined numbers, so the compact form has a single "Rischio "
                        // prefix and a single "/10" suffix.
                        oNewRow.Rischio = "Rischio " + oNewRow.Rischio + "/10";
                    }
                }
                else
                    oNewRow.Rischio = "n.c.";
                // An issuer counted in more than one class gets a trailing "*" and Nota set, in
                // both long and compact forms, e.g. "Rischio 1-2-3-4-7/10*". Single-class, "n.a."
                // and "n.c." issuers keep a count of 0 or 1 and get no marker.
                if (counter_rischio > 1)
                {
                    oNewRow.Rischio += "*";
                    oNewRow.Nota = true;
                }
                // Both counter-values are formatted from the raw column values with ConvertNum;
                // the bond value may be overridden below.
                oNewRow.CtvObbligazionario = formatta.ConvertNum(drEmittente["bondsCounterValue"]);
                oNewRow.CtvAzionario = formatta.ConvertNum(drEmittente["stocksCounterValue"]);

                // The intermediary name is upper-cased before the comparison, so any casing of
                // "complessivo" takes concentration_issuer; any other view takes concentration.
                // Both are formatted with ConvertPerformance.
                if (dataThread.Intermediario.ToUpper() == "COMPLESSIVO")
                    oNewRow.Concentrazione = formatta.ConvertPerformance(drEmittente["concentration_issuer"]);
                else
                    oNewRow.Concentrazione = formatta.ConvertPerformance(drEmittente["concentration"]);
                // The rating text is derived from the RATING_* columns of this same source row.
                oNewRow.Rating = GetRating(drEmittente);

                //TK_INC_0001668
                //Patrimonio greggio RW
                if (oNewRow.Emittente.Equals("CASSA DI RISPARMIO DI FERRARA SPA") ||
                    oNewRow.Emittente.Equals("BANCA DELLE MARCHE") ||
                    oNewRow.Emittente.Equals("BANCA POPOLARE DELL'ETRURIA E DEL LAZIO - SOCIETA' COOPERATI") ||
                    oNewRow.Emittente.Equals("CASSA DI RISPARMIO DELLA PROVINCIA DI CHIETI"))
                {
                    // For the four issuer names listed above, matched exactly and
                    // case-sensitively, the bond counter-value is shown as "N.D." instead of the
                    // formatted amount. The stock value, rating and risk label are unaffected.
                    oNewRow.CtvObbligazionario = "N.D.";
                }
                //Fine TK_INC_0001668
                ceTestataDataSet.Emittenti.AddEmittentiRow(oNewRow);
            }
            #endregion <<<<<<<<<<<<<<<<<<<<<<<<<<< EMITTENTI TITOLI >>>>>>>>>>>>>>>>>>>>>>>>>>>>

            // Esito becomes the number of issuer rows, at most five. It is 0 when the query had
            // rows but none matched 'BF'.
            oRis.Esito = ceTestataDataSet.Emittenti.Rows.Count;
            oRis.DatiSezione = ceTestataDataSet;
            return oRis;
        }
        #endregion

        /// <summary>
        /// Returns the issuer's ratings as one text, listing each rating bucket whose column text
        /// is not "0", in fixed order from AAA down to D and then n.a., separated by " / ". Any
        /// other column text, including the empty text of DBNull, counts as present.
        /// </summary>
        private string GetRating(DataRow dr)
        {
            string ratings = "";
            string ratingSplit = "";

            if (!dr["RATING_AAA"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "AAA";
            // The separator is recomputed after every check: it stays empty until the first rating
            // is appended and is " / " from then on. For example, non-zero RATING_AA and
            // RATING_BBB give "AA / BBB".
            ratingSplit = !ratings.Equals("") ? " / " : "";

            if (!dr["RATING_AAp"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "AA+";
            ratingSplit = !ratings.Equals("") ? " / " : "";
            if (!dr["RATING_AA"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "AA";
            ratingSplit = !ratings.Equals("") ? " / " : "";
            if (!dr["RATING_AAm"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "AA-";
            ratingSplit = !ratings.Equals("") ? " / " : "";


            if (!dr["RATING_Ap"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "A+";
            ratingSplit = !ratings.Equals("") ? " / " : "";
            if (!dr["RATING_A"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "A";
            ratingSplit = !ratings.Equals("") ? " / " : "";
            if (!dr["RATING_Am"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "A-";
            ratingSplit = !ratings.Equals("") ? " / " : "";

            if (!dr["RATING_BBBp"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "BBB+";
            ratingSplit = !ratings.Equals("") ? " / " : "";
            if (!dr["RATING_BBB"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "BBB";
            ratingSplit = !ratings.Equals("") ? " / " : "";
            if (!dr["RATING_BBBm"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "BBB-";
            ratingSplit = !ratings.Equals("") ? " / " : "";

            if (!dr["RATING_BBp"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "BB+";
            ratingSplit = !ratings.Equals("") ? " / " : "";
            if (!dr["RATING_BB"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "BB";
            ratingSplit = !ratings.Equals("") ? " / " : "";
            if (!dr["RATING_BBm"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "BB-";
            ratingSplit = !ratings.Equals("") ? " / " : "";

            if (!dr["RATING_Bp"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "B+";
            ratingSplit = !ratings.Equals("") ? " / " : "";
            if (!dr["RATING_B"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "B";
            ratingSplit = !ratings.Equals("") ? " / " : "";
            if (!dr["RATING_Bm"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "B-";
            ratingSplit = !ratings.Equals("") ? " / " : "";

            if (!dr["RATING_CCCp"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "CCC+";
            ratingSplit = !ratings.Equals("") ? " / " : "";
            if (!dr["RATING_CCC"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "CCC";
            ratingSplit = !ratings.Equals("") ? " / " : "";
            if (!dr["RATING_CCCm"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "CCC-";
            ratingSplit = !ratings.Equals("") ? " / " : "";
            if (!dr["RATING_CC"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "CC";
            ratingSplit = !ratings.Equals("") ? " / " : "";

            if (!dr["RATING_C"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "C";
            ratingSplit = !ratings.Equals("") ? " / " : "";
            if (!dr["RATING_D"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "D";
            ratingSplit = !ratings.Equals("") ? " / " : "";

            // A non-zero RATING_na adds "n.a." as one more item, e.g. "A / n.a.", rather than
            // replacing the list.
            if (!dr["RATING_na"].ToString().Equals("0"))
                ratings = ratings + ratingSplit + "n.a.";

            // When every column is "0" the result is "n.a.", so the method never returns an empty
            // text.
            if (ratings.Equals(""))
                ratings = "n.a.";


            return ratings;
        }

    }
}
