/*
 * Produces boolean checks, named after sections S128, S132, S80Bis and S170, that decide whether
 * an extra note, asterisk or bottom label applies. Each public method reads a risk profile
 * description plus market-risk and credit-risk values and limits from a section dataset and hands
 * them to one shared predicate. That predicate first checks an application setting, then the
 * values against their limits and a profile-specific market-risk ceiling. S128AddonAsteriskAndNote
 * and S132AddonNote_2nd read the dataset already on dataThread.Data; the other two load a fresh
 * S128 dataset, and all but S128AddonAsteriskAndNote store the answer in dataThread.IsAdequatezza.
 */
using PDFGenerator.BusinessLayer.DataSection;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace PDFGenerator.BusinessLayer
{
    public static class SectionAdditionsConditionChecker
    {
        public static Boolean S128AddonAsteriskAndNote(DataThread dataThread)
        {
            // The cast requires dataThread.Data to hold a DataSetS128; the reads below assume rows
            // 0 and 1 exist and their cells hold strings, otherwise the indexers or the string
            // casts throw.
            DataSetS128 ds = (DataSetS128)dataThread.Data.DatiSezione;
            var rp = (string)ds.Tables["ProfiloRischio"].Rows[0][(int)EnumProfior.Valore];

            decimal S128_RM_Max;
            S128_RM_Max = default(decimal);
            // TryParse uses the current culture and leaves the value at 0 when the text does not
            // parse; row 0 feeds the market-risk value and limit, row 1 the credit-risk class and
            // limit through ConvertRischioClasseToDecimal.
            decimal.TryParse((string)ds.Tables["profiliRischioAdeguatezza"].Rows[0]["LimiteMax"], out S128_RM_Max);
            decimal S128_RM_Profilo;
            S128_RM_Profilo = default(decimal);
            decimal.TryParse((string)ds.Tables["profiliRischioAdeguatezza"].Rows[0]["ValoreBF"], out S128_RM_Profilo);
            var S128_RC_Max = ConvertRischioClasseToDecimal((string)ds.Tables["profiliRischioAdeguatezza"].Rows[1]["LimiteMax"]);
            var S128_RC_Profilo = ConvertRischioClasseToDecimal((string)ds.Tables["profiliRischioAdeguatezza"].Rows[1]["ValoreBF"]);
            

            var isTrue = S128And132NotesAndAsterisk(
                dataThread.TipoContratto,
                rp,
                S128_RM_Profilo,
                S128_RM_Max,
                S128_RC_Profilo,
                S128_RC_Max);
            return isTrue;
        }

        public static Boolean S132AddonNote_2nd(DataThread dataThread)
        {
            DataSetS132 ds = (DataSetS132)dataThread.Data.DatiSezione;
            var rp = (string)ds.Tables["ProfiloRischio"].Rows[0][(int)EnumProfior.Valore];
            // The chart row already holds decimals; market risk and its limit must be non-null,
            // while null credit values become 0, so a missing credit value with a missing limit
            // passes the 0 >= 0 test.
            decimal rmMax = (decimal)ds.Tables["DatiGrafico"].Rows[0]["RischioMercatoMax"];
            decimal rm = (decimal)ds.Tables["DatiGrafico"].Rows[0]["RischioMercato"];
            object rcMax = ds.Tables["DatiGrafico"].Rows[0]["RischioCreditoMax"];
            decimal rcm = rcMax == DBNull.Value ? 0 : (decimal)rcMax;  
            object rc = ds.Tables["DatiGrafico"].Rows[0]["RischioCredito"];
            decimal rcv = rc == DBNull.Value ? 0 : (decimal)rc; 
            
            var isTrue = S128And132NotesAndAsterisk(
                dataThread.TipoContratto,
                rp,
                rm,
                rmMax,
                rcv,
                rcm);
            // Unlike the S128 check, this one records its answer on the thread for later readers.
            dataThread.IsAdequatezza = isTrue;
            return isTrue;
        }

        public static Boolean S80BisBottomLabel(DataThread dataThread)
        {
            var P128ProfiliRischioAdeguatezza = new DSS128ProfiliRischioAdeguatezza();
            // Runs the S128 data query itself with an empty session list instead of using
            // dataThread.Data, then applies the same reads and predicate as
            // S128AddonAsteriskAndNote.
            var DataSection = P128ProfiliRischioAdeguatezza.getDataSection(new List<PDFGenerator.BusinessLayer.SessionStruct>(),
                "[C6MartPeriodico].[PL_MP_S128ProfiloRischioAdeguatezza]", dataThread);
            DataSetS128 ds = (DataSetS128)DataSection.DatiSezione;
            var rp = (string)ds.Tables["ProfiloRischio"].Rows[0][(int)EnumProfior.Valore];

            decimal S128_RM_Max;
            S128_RM_Max = default(decimal);
            decimal.TryParse((string)ds.Tables["profiliRischioAdeguatezza"].Rows[0]["LimiteMax"], out S128_RM_Max);
            decimal S128_RM_Profilo;
            S128_RM_Profilo = default(decimal);
            decimal.TryParse((string)ds.Tables["profiliRischioAdeguatezza"].Rows[0]["ValoreBF"], out S128_RM_Profilo);
            var S128_RC_Max = ConvertRischioClasseToDecimal((string)ds.Tables["profiliRischioAdeguatezza"].Rows[1]["LimiteMax"]);
            var S128_RC_Profilo = ConvertRischioClasseToDecimal((string)ds.Tables["profiliRischioAdeguatezza"].Rows[1]["ValoreBF"]);

            var isTrue = S128And132NotesAndAsterisk(
                dataThread.TipoContratto,
                rp,
                S128_RM_Profilo,
                S128_RM_Max,
                S128_RC_Profilo,
                S128_RC_Max);
            dataThread.IsAdequatezza = isTrue;
            return isTrue;
        }

        public static Boolean S170BottomLabel(DataThread dataThread)
        {
            // Same steps as S80BisBottomLabel, including its own query, so each call builds a
            // separate dataset.
            var P128ProfiliRischioAdeguatezza = new DSS128ProfiliRischioAdeguatezza();
            var DataSection = P128ProfiliRischioAdeguatezza.getDataSection(new List<PDFGenerator.BusinessLayer.SessionStruct>(),
                "[C6MartPeriodico].[PL_MP_S128ProfiloRischioAdeguatezza]", dataThread);
            DataSetS128 ds = (DataSetS128)DataSection.DatiSezione;
            var rp = (string)ds.Tables["ProfiloRischio"].Rows[0][(int)EnumProfior.Valore];

            decimal S128_RM_Max;
            S128_RM_Max = default(decimal);
            decimal.TryParse((string)ds.Tables["profiliRischioAdeguatezza"].Rows[0]["LimiteMax"], out S128_RM_Max);
            decimal S128_RM_Profilo;
            S128_RM_Profilo = default(decimal);
            decimal.TryParse((string)ds.Tables["profiliRischioAdeguatezza"].Rows[0]["ValoreBF"], out S128_RM_Profilo);
            var S128_RC_Max = ConvertRischioClasseToDecimal((string)ds.Tables["profiliRischioAdeguatezza"].Rows[1]["LimiteMax"]);
            var S128_RC_Profilo = ConvertRischioClasseToDecimal((string)ds.Tables["profiliRischioAdeguatezza"].Rows[1]["ValoreBF"]);

            var isTrue = S128And132NotesAndAsterisk(
                dataThread.TipoContratto,
                rp,
                S128_RM_Profilo,
                S128_RM_Max,
                S128_RC_Profilo,
                S128_RC_Max);
            dataThread.IsAdequatezza = isTrue;
            return isTrue;
        }

        private static Boolean S128And132NotesAndAsterisk(
            TipoContratto contractType,
            string profilioFinanziario, 
            decimal rischioMercatoVal,
            decimal rischioMercatoMax,
            decimal rischioCreditoVal,
            decimal rischioCreditoMax
            )
        {
            // Lower-casing makes the profile match below ignore case, so Dinamico still contains
            // dinamico.
            profilioFinanziario = profilioFinanziario.ToLower();
            // se attiva 1 altrimenti 0
            var addThis = int.Parse(ConfigurationManager.AppSettings["S132AndS128ShowNotesAndAsterisk"]);
            // The setting must parse as an integer, since int.Parse throws if it is missing or not
            // numeric; any value other than 1 turns every check off.
            if (addThis == 1)
            {
                // Both risks must be within their limits before any profile is considered.
                // Example: profile Dinamico, market 3.2 with limit 5, credit 2 with limit 3: both
                // within, text contains dinamico and 3.2 <= 4.50, so true. With profile
                // Equilibrato the same numbers fail, because 3.2 > 2 and no other name matches.
                if (rischioMercatoMax >= rischioMercatoVal && rischioCreditoMax >= rischioCreditoVal)
                {
                        //Profilo Equilibrato
                        if (profilioFinanziario.Contains("equilibrato") && rischioMercatoVal <= 2)
                        {
                            return true;
                        }
                        //Profilo Dinamico
                        if (profilioFinanziario.Contains("dinamico") && rischioMercatoVal <= (decimal)4.50)
                        {
                            return true;
                        }
                        //Profilo Aggressivo
                        if (profilioFinanziario.Contains("aggressivo") && rischioMercatoVal <= (decimal)9.50)
                        {
                            return true;
                        }                    
                }
                // Reached when a limit is exceeded or no listed profile name meets its ceiling; a
                // profile text containing none of the three words always ends here.
                return false;
            }
            else
            {
                return false;
            }
        }

        private static decimal ConvertRischioClasseToDecimal(string value)
        {
            decimal d ; d = default(decimal);
            // Case-insensitive, so Classe B becomes classe b and maps to 2; empty, n.a. and any
            // unlisted text give 0, and a null value throws on ToLower.
            switch (value.ToLower())
            {
                case "classe a":
                    d = 1;
                    break;
                case "classe b":
                    d = 2;
                    break;
                case "classe c":
                    d = 3;
                    break;
                case "":
                case "n.a.":
                    d = default(decimal);
                    break;
            }
            return d;
        }
    }
}
