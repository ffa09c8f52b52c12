/*
 * Fills the rating distribution table of a DataSetS142 from the section query, copying each row's
 * rating, formatted counter-value, percentage and chart colour. It then forces the percentages to
 * total exactly 100 and appends a Totale row.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    // MODIFICA PDF DEL 20100520
    internal class DSS142DistibuzionePerRating : IDataSection
    {
        #region IDataSection Members

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                // Tabelle di sessioni

                FormatNum formatta = new FormatNum();
                DataSectionResult oRis = new DataSectionResult();
                DataTable dati_dataset;

                dati_dataset = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                DataSetS142 ceWebProvvigioneDataSet = new DataSetS142();
                decimal tTotale = 0;
                decimal tTotalePerc = 100;
                for (int i = 0; i < dati_dataset.Rows.Count; i++)
                {
                    DataRow newRow = ceWebProvvigioneDataSet.Rating.NewRow();
                    newRow["RATING"] = dati_dataset.Rows[i]["RATING"].ToString();
                    newRow["CONTROVALORE"] = formatta.ConvertNum(dati_dataset.Rows[i]["CONTROVALORE"]);
                    // The total is summed by parsing the ConvertNum output back with
                    // Decimal.Parse. That output must therefore parse under the current culture,
                    // or the section fails.
                    tTotale += Decimal.Parse(newRow["CONTROVALORE"].ToString());
                    
                    //La somma delle percentuali deve fare 100 e non 99,99
                    newRow["Percentage"] = decimal.Round(Convert.ToDecimal(dati_dataset.Rows[i]["Percentage"]), 2, MidpointRounding.AwayFromZero);
                    // tTotalePerc starts at 100 and loses each rounded percentage, leaving the
                    // rounding residual. For example, 33.333, 33.333 and 33.334 each round to
                    // 33.33, leaving 0.01.
                    tTotalePerc -= Decimal.Parse(newRow["Percentage"].ToString());
                    
                    newRow["Red"] = dati_dataset.Rows[i]["Red"];
                    newRow["Green"] = dati_dataset.Rows[i]["Green"];
                    newRow["Blue"] = dati_dataset.Rows[i]["Blue"];
                    ceWebProvvigioneDataSet.Rating.Rows.Add(newRow);
                }

                // The residual is added to the last row, so in the example above it becomes 33.34
                // and the column sums to 100.00. With no rows nothing is adjusted.
                if (ceWebProvvigioneDataSet.Rating.Rows.Count > 0)
                    ceWebProvvigioneDataSet.Rating.Rows[dati_dataset.Rows.Count - 1]["Percentage"] = Decimal.Parse(ceWebProvvigioneDataSet.Rating.Rows[dati_dataset.Rows.Count - 1]["Percentage"].ToString()) + tTotalePerc;

                DataRow newRow_T = ceWebProvvigioneDataSet.Totale.NewRow();
                newRow_T["Descrizione"] = "Totale";
                newRow_T["Controvalore"] = formatta.ConvertNum(tTotale);
                // The total percentage is fixed at 100 rather than summed from the rows.
                newRow_T["Percentage"] = formatta.ConvertNum(100);
                ceWebProvvigioneDataSet.Totale.Rows.Add(newRow_T);

                oRis.DatiSezione = ceWebProvvigioneDataSet;
                oRis.Esito = ceWebProvvigioneDataSet.Rating.Rows.Count;
                return oRis;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
