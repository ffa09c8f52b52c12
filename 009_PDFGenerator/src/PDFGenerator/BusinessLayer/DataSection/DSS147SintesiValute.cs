/*
 * Builds a currency-weight summary in DataSetS147 with three parallel tables: totals, positive
 * weights and negative weights. Each of the first NUM_VALUTE source currencies becomes one row in
 * each table. The weights of all later currencies, together with the rounding gap to 100, are
 * merged into one "ALTRE" row. Esito is the row count, but it is forced to 0 when the first
 * currency's coverage is below 50%.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace PDFGenerator.BusinessLayer.DataSection
{
    class DSS147SintesiValute : IDataSection
    {
        /// <summary>
        /// Currencies beyond this count are not listed by name; their weight goes into "ALTRE".
        /// </summary>
        const int NUM_VALUTE = 6;
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, String querySql, DataThread dataThread)
        {
            DataSectionResult result = new DataSectionResult();

            FormatNum FN = new FormatNum();
            DataSetS147 dsS147 = new DataSetS147();
            DataSetS147.PesiValutePositiveRow drPesiValutePositive = dsS147.PesiValutePositive.NewPesiValutePositiveRow();
            DataSetS147.PesiValuteNegativeRow drPesiValuteNegative = dsS147.PesiValuteNegative.NewPesiValuteNegativeRow();
            DataSetS147.PesiValuteTotaliRow drPesiValuteTotali = dsS147.PesiValuteTotali.NewPesiValuteTotaliRow();

            // These early returns give a result with no DatiSezione and the default Esito, and the
            // query is not run when the thread's net asset value is zero.
            if (dataThread.PatrimonioBancaEltaraCtvAlNettoContoCorrente == 0)
                return result;

            DataTable dataSeda = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            if (dataSeda.Rows.Count == 0)
                return result;

            // cont counts the named currencies already emitted. It stops the named rows at
            // NUM_VALUTE, even when more rows follow.
            int cont = 0;
            // resto starts at 100 and has every rounded weight subtracted from it. totaleResto
            // collects the weights of currencies after the sixth.
            decimal resto = 100, totaleResto = 0;
            // Holds the coverage of the last named currency, which the "ALTRE" row reuses; it
            // stays 1 only if no named row was written.
            double Copertura = 1;
            foreach (DataRow dr in dataSeda.Rows)
            {
                // Weights are rounded to 2 decimals, with midpoints rounded away from zero, before
                // they are used anywhere, so the gap in resto reflects the displayed values.
                decimal peso = decimal.Round(Convert.ToDecimal(dr["percentuale"].ToString()), 2, MidpointRounding.AwayFromZero);
                resto -= peso;
                if (cont < NUM_VALUTE)
                {
                    drPesiValuteTotali.Peso = Convert.ToDouble(peso);
                    drPesiValuteTotali.Valuta = dr["DIVISA"].ToString();
                    drPesiValuteTotali.Bandiera = "";
                    drPesiValuteTotali.Pallino = "";
                    drPesiValuteTotali.Copertura = Convert.ToDouble(dr["COPERTURA"]);
                    Copertura = drPesiValuteTotali.Copertura;
                    dsS147.PesiValuteTotali.Rows.Add(drPesiValuteTotali);
                    // A DataRow can be added to its table only once, so a fresh row is prepared
                    // for the next currency right after each Add.
                    drPesiValuteTotali = dsS147.PesiValuteTotali.NewPesiValuteTotaliRow();

                    // The positive table gets the weight and the negative table gets 0, or the
                    // reverse with the magnitude, so both charts keep a slot for every currency.
                    if (peso >= 0)
                    {
                        drPesiValutePositive.Peso = Convert.ToDouble(peso);
                        drPesiValuteNegative.Peso = 0;
                    }
                    else
                    {
                        drPesiValutePositive.Peso = 0;
                        drPesiValuteNegative.Peso = Convert.ToDouble(-peso);
                    }

                    drPesiValutePositive.Valuta = dr["DIVISA"].ToString();
                    drPesiValutePositive.Bandiera = "";
                    drPesiValutePositive.Pallino = "";
                    drPesiValutePositive.Copertura = Convert.ToDouble(dr["COPERTURA"]);
                    Copertura = drPesiValutePositive.Copertura;
                    dsS147.PesiValutePositive.Rows.Add(drPesiValutePositive);
                    drPesiValutePositive = dsS147.PesiValutePositive.NewPesiValutePositiveRow();

                    drPesiValuteNegative.Valuta = dr["DIVISA"].ToString();
                    drPesiValuteNegative.Bandiera = "";
                    drPesiValuteNegative.Pallino = "";
                    drPesiValuteNegative.Copertura = Convert.ToDouble(dr["COPERTURA"]);
                    Copertura = drPesiValuteNegative.Copertura;
                    dsS147.PesiValuteNegative.Rows.Add(drPesiValuteNegative);
                    drPesiValuteNegative = dsS147.PesiValuteNegative.NewPesiValuteNegativeRow();
                    
                    cont++;
                }
                else
                {
                    totaleResto += peso;
                }
            }

            // totaleResto plus resto equals 100 minus the first six weights. For example, if the
            // first six sum to 90 and the rest are 6 and 3.5, then resto is 0.5 and "ALTRE" is 10.
            totaleResto += resto;
            // If the first six weights already total exactly 100, no "ALTRE" row is added.
            if (totaleResto != 0)
            {
                if (totaleResto > 0)
                {
                    drPesiValutePositive.Peso = Convert.ToDouble(totaleResto);
                    drPesiValuteNegative.Peso = 0;
                }
                else
                {
                    drPesiValutePositive.Peso = 0;
                    drPesiValuteNegative.Peso = Convert.ToDouble(-totaleResto);
                }
                drPesiValuteTotali.Peso = Convert.ToDouble(totaleResto);
                drPesiValuteTotali.Valuta = "ALTRE";
                drPesiValuteTotali.Bandiera = "";
                drPesiValuteTotali.Pallino = "";
                // "ALTRE" uses the coverage of the sixth (last named) currency, because Copertura
                // is updated only inside the named branch.
                drPesiValuteTotali.Copertura = Copertura;
                Copertura = drPesiValuteTotali.Copertura;
                dsS147.PesiValuteTotali.Rows.Add(drPesiValuteTotali);
                drPesiValuteTotali = dsS147.PesiValuteTotali.NewPesiValuteTotaliRow();

                drPesiValutePositive.Valuta = "ALTRE";
                drPesiValutePositive.Bandiera = "";
                drPesiValutePositive.Pallino = "";
                drPesiValutePositive.Copertura = Copertura;
                Copertura = drPesiValutePositive.Copertura;
                dsS147.PesiValutePositive.Rows.Add(drPesiValutePositive);
                drPesiValutePositive = dsS147.PesiValutePositive.NewPesiValutePositiveRow();

                drPesiValuteNegative.Valuta = "ALTRE";
                drPesiValuteNegative.Bandiera = "";
                drPesiValuteNegative.Pallino = "";
                drPesiValuteNegative.Copertura = Copertura;
                Copertura = drPesiValuteNegative.Copertura;
                dsS147.PesiValuteNegative.Rows.Add(drPesiValuteNegative);
                drPesiValuteNegative = dsS147.PesiValuteNegative.NewPesiValuteNegativeRow();
            }

            result.DatiSezione = dsS147;
            // Counts positive-table rows, which equals the number of named currencies plus one if
            // "ALTRE" was added.
            result.Esito = dsS147.PesiValutePositive.Rows.Count;

            // A coverage of 0.45 gives 45, which is below 50, so the section is hidden. Any
            // exception while reading it leaves Esito unchanged.
            try
            {
                if(Convert.ToDouble(dsS147.PesiValuteTotali.Rows[0]["Copertura"]) * 100 < 50.0)
                    result.Esito = 0;
                
            }
            catch { }

            return result;
        }
    }
}
