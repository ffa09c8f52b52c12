/*
 * Builds the wealth summary, made of the current value, the previous quarter's value, the previous
 * quarter's movements, and the profit or loss. The current value is computed from dataThread
 * amounts. The previous value and the movements come from query rows tagged by the "fase" column,
 * 2 and 3 respectively. Profit or loss parses the formatted previous and movement texts back to
 * decimals and subtracts them from the current value. Esito counts Totali rows, so it is 0 when
 * the current value is zero even though the other tables are filled.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    internal class DSS129Patrimonio : IDataSection {
        #region IDataSection Members

        /// <summary>
        /// Returns number asterisks, for example 3 gives "***". Zero or a negative number gives an
        /// empty string.
        /// </summary>
        private string obtainAsteriscs(int number)
        {
            string asterics = string.Empty;
            for (int counter = 0; counter < number; counter++)
                asterics = string.Format("{0}{1}", asterics, "*");

            return asterics;
        }

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql,
                                                DataThread dataThread)
        {
            try
            {
                DataSectionResult result = new DataSectionResult();
                DataRow row;

                decimal dfAmountNetRO = 0;

                decimal cc = 0;

                decimal VP_liquidat = 0;

                FormatNum formatnum = new FormatNum();

                decimal vp_investimento = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;

                DataSetS129 ds = new DataSetS129();

                DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                DataRow[] dr;

                // The query rows are split by phase. The phase 2 and 3 rows are read further down.
                dr = dt.Select(" fase  = 1");
                DataRow[] drMOVIMENTI_2 = dt.Select(" fase  = 2");
                DataRow[] drMOVIMENTI = dt.Select(" fase  = 3");

                decimal dfAmount = dataThread.PatrimonioBancaEltaraCtvAlNettoContoCorrente;
                dfAmountNetRO = dfAmount;
                cc = dataThread.ContoCorrente;
                VP_liquidat = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;

                // The current value adds four amounts: the patrimonio net of the current account,
                // ContoCorrente, the pending investment and disinvestment, and
                // TotalSelfNegCurrentAccountValue. For example, 10000 + 500 + 0 + (-200) = 10300.
                decimal total = dfAmountNetRO + cc + VP_liquidat + dataThread.TotalSelfNegCurrentAccountValue;
                // A zero total adds no Totali row, which is what makes Esito 0.
                if (total != 0)
                {
                    row = ds.Totali.NewRow();
                    row["Descrizione"] = "Controvalore Attuale (€)";
                    row["Controvalore"] = formatnum.ConvertNum(total);
                    ds.Totali.Rows.Add(row);
                }

                DataSetS129.ControvaloreTrimPrecRow row1 = ds.ControvaloreTrimPrec.NewControvaloreTrimPrecRow();

                //metto il controvalore del trimestre precedente
                row1.Descrizione = "Controvalore trimestre precedente (€)";

                // Only the first phase 2 row is used. A missing row or a null TotalePatrimonio
                // shows 0.
                if (drMOVIMENTI_2.Length != 0)
                {
                    if (!drMOVIMENTI_2[0]["TotalePatrimonio"].Equals(DBNull.Value))
                    {
                        row1.Valore = formatnum.ConvertNum(drMOVIMENTI_2[0]["TotalePatrimonio"].ToString());
                    }
                    else
                    {
                        row1.Valore = formatnum.ConvertNum(0);
                    }
                }
                else
                {
                    row1.Valore = formatnum.ConvertNum(0);
                }
                ds.ControvaloreTrimPrec.Rows.Add(row1);

                DataSetS129.MovimentiUltTrimRow movRow = ds.MovimentiUltTrim.NewMovimentiUltTrimRow();

                movRow.Descrizione = "Movimenti trimestre precedente (€)";

                if (drMOVIMENTI.Length != 0)
                {
                    if (!drMOVIMENTI[0]["DettMov"].Equals(DBNull.Value))
                    {
                        // The movements come from the first phase 3 row. NumeroAsterischiNota
                        // appends that many asterisks, for example 2 gives "<value>**". Its text
                        // must convert to Int16.
                        movRow.Valore = formatnum.ConvertNum(drMOVIMENTI[0]["DettMov"].ToString());

                        //modifica valore
                        if (!drMOVIMENTI[0]["NumeroAsterischiNota"].Equals(DBNull.Value))
                        {
                            String numberOfAsterischi =
                                drMOVIMENTI[0]["NumeroAsterischiNota"].ToString();
                            movRow.Valore = string.Format("{0}{1}", movRow.Valore, obtainAsteriscs(Convert.ToInt16(numberOfAsterischi)));
                        }

                    }
                    else
                    {
                        movRow.Valore = formatnum.ConvertNum(0);
                    }
                }
                else
                {
                    movRow.Valore = formatnum.ConvertNum(0);
                }
                ds.MovimentiUltTrim.AddMovimentiUltTrimRow(movRow);

                DataSetS129.UtilePerditaRow profRow = ds.UtilePerdita.NewUtilePerditaRow();

                //metto Utile/Perdita
                profRow.Descrizione = "Utile / Perdita (€)";

                // The formatted texts are parsed back, ignoring trailing asterisks. Any text that
                // does not parse counts as 0.
                decimal vResult = 0;
                try
                {
                    vResult= Convert.ToDecimal(movRow.Valore.TrimEnd('*'));
                }
                catch
                {
                    vResult = 0;
                }

                decimal levagetoresult = 0;
                try
                {
                    // The previous-quarter text carries no asterisks, so it is parsed as it stands
                    // in the current culture.
                    levagetoresult = Convert.ToDecimal(row1.Valore);    
                }
                catch
                {
                    levagetoresult = 0;
                }

                // Profit or loss is the current value minus the previous value minus the
                // movements. For example, 10300 - 10000 - 200 = 100. A negative result is a loss.
                profRow.Valore = formatnum.ConvertNum( total - levagetoresult - vResult);
                ds.UtilePerdita.AddUtilePerditaRow(profRow);

                result.DatiSezione = ds;
                // Esito is 1 when a current value was shown and 0 otherwise.
                result.Esito = ds.Totali.Rows.Count;

                return result;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion
    }
}
