/*
 * Copies maturity rows from the section query into the Scadenza table of DataSetS144 and adds one
 * Totale row. While copying, it sums the countervalues and subtracts each rounded percentage from
 * 100. The leftover is then added to the last row, so the displayed percentages add up to exactly
 * 100.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace PDFGenerator.BusinessLayer.DataSection
{
    class DSS144DistibuzionePerScadenze : IDataSection
    {
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, String querySql, DataThread dataThread)
        {
            try
            {
                FormatNum FN = new FormatNum();
                DataSectionResult result = new DataSectionResult();
                DataTable dataSeda = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                DataSetS144 DS = new DataSetS144();
                // totPerc starts at 100 and has each rounded percentage taken from it, so after
                // the loop it holds the rounding gap that the last row absorbs.
                Decimal totControvalore = 0, totPerc = 100;
                for (int i = 0; i < dataSeda.Rows.Count; i++)
                {
                    DataRow drT = DS.Scadenza.NewRow();
                    drT["Scadenza"] = dataSeda.Rows[i]["Scadenza"].ToString();
                    drT["Controvalore"] = FN.ConvertNum(dataSeda.Rows[i]["Controvalore"]);
                    // Re-parses the value that FormatNum produced, so the total is built from the
                    // figures that are displayed.
                    totControvalore+=decimal.Parse(drT["Controvalore"].ToString());
                    // Percentages 33.333, 33.333 and 33.334 all round to 33.33, which leaves
                    // totPerc at 0.01.
                    drT["Percentage"] =  decimal.Round(Convert.ToDecimal(dataSeda.Rows[i]["Percentage"]), 2, MidpointRounding.AwayFromZero);
                    totPerc -= decimal.Parse(drT["Percentage"].ToString());
                    drT["Red"] = dataSeda.Rows[i]["Red"];
                    drT["Green"] = dataSeda.Rows[i]["Green"];
                    drT["Blue"] = dataSeda.Rows[i]["Blue"];
                    DS.Scadenza.Rows.Add(drT);
                }

                // Adds the rounding gap to the last row (33.33 becomes 33.34 in the example
                // above); the guard skips this when the query returned no rows.
                if (DS.Scadenza.Rows.Count > 0)
                    DS.Scadenza.Rows[dataSeda.Rows.Count - 1]["Percentage"] = decimal.Parse(DS.Scadenza.Rows[dataSeda.Rows.Count - 1]["Percentage"].ToString()) + totPerc;

                DataRow drTotale = DS.Totale.NewRow();
                drTotale["Descrizione"] = "Totale";
                drTotale["Controvalore"] = FN.ConvertNum(totControvalore);
                // The Totale row always shows 100, because the per-row gap has already been put
                // into the last row.
                drTotale["Percentage"] = FN.ConvertNum(100);
                DS.Totale.Rows.Add(drTotale);

                result.DatiSezione = DS;
                // Esito is the number of maturity rows, so it is 0 when the query returned
                // nothing.
                result.Esito = DS.Scadenza.Rows.Count;
                return result;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
    }
}
