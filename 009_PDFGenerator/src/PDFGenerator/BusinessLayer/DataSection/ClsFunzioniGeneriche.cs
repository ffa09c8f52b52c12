/*
 * Holds shared helpers for report data: a color table read once from the sp_getColors procedure
 * and searched by code and type, a merge that copies contract-summary fields onto the matching
 * rows of a position table, and an address formatter. The color table is cached in a static field
 * after the first load that returns rows. Lookups depend on the table's layout, where slot 0 is a
 * fixed black entry and database rows start at slot 1. The other two methods work only on the
 * values passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DataAccessLayer;

namespace PDFGenerator.BusinessLayer.DataSection
{
    public class ClsFunzioniGeneriche
    {
        #region Attributes

        /// <summary>
        /// Cached color table shared by every caller; it stays null until a load returns at least
        /// one row.
        /// </summary>
        private static StructColor[] _sc;

        #endregion

        #region Methods

        public static StructColor[] Colors
        {
            // When the procedure returns no rows GetColori yields null, so the cache stays empty
            // and each later read queries the database again.
            get { if (_sc == null) _sc = GetColori(); return _sc; }
        }

        private static StructColor[] GetColori()
        {
            StructColor[] tmpSC = null;
            DataAccessDE da = new DataAccessDE(DBProvider.Oracle);
            DataTable dt = da.ExecuteDataTableStoredProcedure(DBProvider.Oracle, "sp_getColors", null);
            if (dt != null)
                if (dt.Rows.Count > 0)
                {
                    // One extra slot is allocated: index 0 is the fallback black entry and rows
                    // fill 1..n, so 3 rows give an array of length 4.
                    tmpSC = new StructColor[dt.Rows.Count + 1];
                    tmpSC[0].Blue = 0;
                    tmpSC[0].Red = 0;
                    tmpSC[0].Green = 0;
                    int i = 1;
                    foreach (DataRow dr in dt.Rows)
                    {
                        tmpSC[i].Codice = dr["Codice"].ToString();
                        // Only the code is trimmed; Tipo is kept as read, so a lookup must pass
                        // the type exactly as stored.
                        tmpSC[i].Codice = tmpSC[i].Codice.Trim();
                        tmpSC[i].Tipo = dr["Tipo"].ToString();
                        // These unboxing casts need the columns to arrive as 16-bit integers; any
                        // other stored type throws InvalidCastException.
                        tmpSC[i].Blue = (short)dr["Blue"];
                        tmpSC[i].Red = (short)dr["Red"];
                        tmpSC[i].Green = (short)dr["Green"];
                        tmpSC[i].Descrizione = dr["Descrizione Breve"].ToString();
                        i++;
                    }
                }

            return tmpSC;
        }

        /// <summary>
        /// Linear search from index 1 for the first entry whose code and type both equal the
        /// argument's, compared as exact, case-sensitive strings; it returns 0, the black entry,
        /// when nothing matches.
        /// </summary>
        public static int findRightColors(StructColor toBeFound)
        {
            int found = 0;

            for (int i = 1; i < Colors.Length; i++)
            {
                if (Colors[i].Codice == toBeFound.Codice &&
                    Colors[i].Tipo == toBeFound.Tipo)
                {
                    found = i;
                    break;
                }
            }
            return found;
        }
        /// <summary>
        /// Adds six result columns to dt when they are missing, then for each summary row builds a
        /// DataTable.Select filter and copies that row's figures onto every dt row it matches. Rows
        /// are changed in place, and when several summary rows match the same dt row, the last one
        /// processed wins. With a null summary table only the columns are added.
        /// </summary>
        public static void AggiungiColonneDaContrattoSintesi(ref DataTable dt, DataTable dtContrattoSintesi)
        {
            if (!dt.Columns.Contains("TIPOPRODOTTO"))
            {
                DataColumn NewCol = new DataColumn("TIPOPRODOTTO", typeof(string));
                dt.Columns.Add(NewCol);
            }
            if (!dt.Columns.Contains("DataSottoscrizione"))
            {
                DataColumn NewCol = new DataColumn("DataSottoscrizione", typeof(string));
                dt.Columns.Add(NewCol);
            }
            if (!dt.Columns.Contains("RendimentoDaInizioAnno"))
            {
                DataColumn NewCol = new DataColumn("RendimentoDaInizioAnno", typeof(double));
                dt.Columns.Add(NewCol);
            }
            if (!dt.Columns.Contains("RendimentoDaSottoscrizione"))
            {
                DataColumn NewCol = new DataColumn("RendimentoDaSottoscrizione", typeof(double));
                dt.Columns.Add(NewCol);
            }
            if (!dt.Columns.Contains("CVN"))
            {
                DataColumn NewCol = new DataColumn("CVN", typeof(double));
                dt.Columns.Add(NewCol);
            }

            if (!dt.Columns.Contains("PartitaViaggiante"))
            {
                DataColumn NewCol = new DataColumn("PartitaViaggiante", typeof(int));
                dt.Columns.Add(NewCol);
            }
                
            // The builder is reused for each summary row and emptied at the end of every iteration
            // and in the default case, so filters never accumulate.
            StringBuilder sb = new StringBuilder();
            if (dtContrattoSintesi != null)
            {
                foreach (DataRow dr in dtContrattoSintesi.Rows)
                {
                    // The contract code is matched as a prefix, and single quotes are doubled
                    // because that is how a quote is escaped inside a DataColumn expression
                    // literal.
                    sb.Append("(contratto like '");
                    sb.Append(dr["codiceContratto"].ToString().Replace("'", "''"));
                    sb.Append("%') and ");
                    // The product type picks the extra criteria. For FI with contract 123,
                    // internal code A and an empty subproduct code, the filter becomes (contratto
                    // like '123%') and (CodiceInterno like 'A' ) AND (codicesottoprodotto like ''
                    // OR codicesottoprodotto is null ). An empty code also matches rows where the
                    // column is null.
                    switch (dr["TIPOPRODOTTO"].ToString())
                    {
                        case "FI":
                        case "GE":
                        case "ASUL":
                        case "ASU1":
                        case "ASVI":
                        case "ASCM":
                        case "CC":
                            sb.Append("(CodiceInterno like '");
                            sb.Append(dr["codiceInterno"].ToString().Replace("'", "''"));
                            sb.Append("' ");
                            if (dr["codiceInterno"].ToString() == "")
                                sb.Append(" OR CodiceInterno is null ");
                            sb.Append(") AND ");
                            sb.Append("(codicesottoprodotto like '");
                            sb.Append(dr["codicesottoProdotto"].ToString().Replace("'", "''"));
                            sb.Append("' ");
                            if (dr["codicesottoProdotto"].ToString() == "")
                                sb.Append(" OR codicesottoprodotto is null ) ");
                            else
                                sb.Append(" ) ");
                            break;

                        // DT is the only type that matches the internal code as a prefix rather
                        // than as a whole value.
                        case "DT":
                            sb.Append("(CodiceInterno like '");
                            sb.Append(dr["codiceInterno"].ToString().Replace("'", "''"));
                            sb.Append("%' ");
                            if (dr["codiceInterno"].ToString() == "")
                                sb.Append(" OR CodiceInterno is null ");
                            sb.Append(" ) ");
                            break;


                        case "ASD":
                            sb.Append("(CodiceInterno like '");
                            sb.Append(dr["codiceInterno"].ToString().Replace("'", "''"));
                            sb.Append("' ");
                            if (dr["codiceInterno"].ToString() == "")
                                sb.Append(" OR CodiceInterno is null) ");
                            else
                                sb.Append(" ) ");
                            break;

                        
                        // GES matches on the codicemaf column as well as on the internal code.
                        case "GES":
                            sb.Append("(codicemaf like '");
                            sb.Append(dr["codiceMaf"].ToString().Replace("'", "''"));
                            sb.Append("' ");
                            if (dr["codiceMaf"].ToString() == "")
                                sb.Append(" OR codicemaf is null ");
                            sb.Append(") AND ");
                            sb.Append("(CodiceInterno like '");
                            sb.Append(dr["codiceInterno"].ToString().Replace("'", "''"));
                            sb.Append("' ");
                             if (dr["codiceInterno"].ToString() == "")
                                sb.Append(" OR CodiceInterno is null ) ");
                            else
                                sb.Append(" ) ");

                            break;

                        // Unknown product types add nothing to dt: the partial filter is discarded
                        // and the loop moves to the next summary row.
                        default:
                            sb.Length = 0;
                            continue;
                    }

                    // Every column named in the expression must exist in dt, or Select throws.
                    DataRow[] drDifferenze = dt.Select(sb.ToString());
                    if (drDifferenze.Length > 0)
                    {
                        foreach (DataRow dr2 in drDifferenze)
                        {
                            dr2["TIPOPRODOTTO"] = dr["TIPOPRODOTTO"];
                            // Source and target names differ here and for PartitaViaggiante, which
                            // is filled from the partvia column.
                            dr2["DataSottoscrizione"] = dr["DatadiSottoscrizione"];
                            dr2["RendimentoDaInizioAnno"] = dr["RendimentoDaInizioAnno"];
                            dr2["RendimentoDaSottoscrizione"] = dr["RendimentoDaSottoscrizione"];
                            dr2["CVN"] = dr["CVN"];
                            dr2["PartitaViaggiante"] = dr["partvia"];
                        }
                    }
                    sb.Length = 0;
                }
            }
        }

        /// <summary>
        /// Turns an address into display form. Apostrophe accents become accented letters, the last
        /// word that reads as a Roman numeral is upper-cased, and every other word goes through
        /// FormatNum.CapitalizeText. For example, VIA PIO XI keeps XI in capitals because only xi
        /// fits the pattern.
        /// </summary>
        public static string FormattaIndirizzo(string indirizzo)
        {
            // Formato Numeri romani Ottimo
            indirizzo = indirizzo.Replace("E'", "è").Replace("A'", "à").Replace("U'", "ù").Replace("O'", "ò").Replace("I'", "ì");

            // The pattern is lowercase and each word is lowercased before matching. It also
            // matches an empty string, which Split yields between two adjacent spaces.
            string re = "^m*(d?c{0,3}|c[dm])(l?x{0,3}|x[lc])(v?i{0,3}|i[vx])$";
            string str = indirizzo.Trim();
            string[] words = str.Split(' ');
            FormatNum fn = new FormatNum();
            System.Text.RegularExpressions.Match m = null;
            int RomanNumeralIndex = -1;

            for (int i = 0; i < words.Length; i++)
            { 
                m =  System.Text.RegularExpressions.Regex.Match(words[i].ToLower(), re); 
                // DI is excluded because di fits the pattern as d followed by i. The loop keeps
                // overwriting the index, so only the last matching word is treated as the numeral.
                if (m.Success && words[i].ToUpper() != "DI") 
                    RomanNumeralIndex = i;
            }

            string TheString;
            TheString = string.Empty;

            for (int i = 0; i < words.Length; i++)
            {
                if (i != RomanNumeralIndex)
                    TheString += fn.CapitalizeText(words[i]);
                else
                {
                    if (words[i].Contains(".")) // allows free entries like: saronno v.le per vialetto (NOT ROMANO)   
                    {
                        string[] sWords = words[i].Split('.');
                        for (int j = 0; j < sWords.Length; j++)
                        {
                            TheString += fn.CapitalizeText(sWords[j]);
                            if (TheString.EndsWith(" "))
                                TheString = TheString.Remove(TheString.LastIndexOf(' '), 1);
                            if (j != sWords.Length - 1)
                                TheString += ".";
                        }
                        TheString += " ";
                    }
                    else
                        TheString += words[i].ToUpper() + " ";
                }

            }
            // Trim drops the trailing space left after the last word.
            return TheString.Trim();

        }

        #endregion
    }
}
