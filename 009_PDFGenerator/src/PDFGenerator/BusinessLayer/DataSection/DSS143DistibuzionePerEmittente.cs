/*
 * Fills the issuer-type distribution of a DataSetS143 from the section query, then splits those
 * rows into represented ones and non-representable ones, which are the rows with an empty
 * TipoEmittente. Percentages are rounded and corrected to total 100 before the split, so the
 * represented subtotal and the grand total both derive from the same adjusted values. The grand
 * total percentage is fixed at 100, while the represented subtotal sums only the represented rows.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    // MODIFICA PDF DEL 20100520
    internal class DSS143DistibuzionePerEmittente : IDataSection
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

                DataSetS143 ceWebProvvigioneDataSet = new DataSetS143();
                decimal tTotale = 0;
                decimal tTotalePerc = 100;
                for (int i = 0; i < dati_dataset.Rows.Count; i++)
                {
                    DataRow newRow = ceWebProvvigioneDataSet.Emittente.NewRow();
                    newRow["TipoEmittente"] = dati_dataset.Rows[i]["TipoEmittente"].ToString();
                    newRow["Red"] = dati_dataset.Rows[i]["Red"];
                    newRow["Green"] = dati_dataset.Rows[i]["Green"];
                    newRow["Blue"] = dati_dataset.Rows[i]["Blue"];
                    newRow["Controvalore"] = formatta.ConvertNum(dati_dataset.Rows[i]["Controvalore"]);
                    // The grand total parses the ConvertNum output back with Decimal.Parse, so
                    // that output must parse under the current culture.
                    tTotale += Decimal.Parse(newRow["Controvalore"].ToString());
                    
                    //La somma delle percentuali deve fare 100 e non 99,99
                    newRow["Percentage"] = decimal.Round(Convert.ToDecimal(dati_dataset.Rows[i]["Percentage"]), 2, MidpointRounding.AwayFromZero);
                    // After the loop, tTotalePerc is 100 minus the sum of the rounded percentages,
                    // e.g. 0.01 when three rows of 33.33 are produced.
                    tTotalePerc -= Decimal.Parse(newRow["Percentage"].ToString());
                    
                    ceWebProvvigioneDataSet.Emittente.Rows.Add(newRow);
                }

                // Unlike the rating distribution, the residual goes to the first row, so 33.33
                // there becomes 33.34. If the first row is a non-representable one, the adjustment
                // never reaches the represented subtotal.
                if (ceWebProvvigioneDataSet.Emittente.Rows.Count > 0)
                    ceWebProvvigioneDataSet.Emittente.Rows[0]["Percentage"] = Decimal.Parse(ceWebProvvigioneDataSet.Emittente.Rows[0]["Percentage"].ToString()) + tTotalePerc;

                decimal tTotaleRap = 0, tTotalePercRap = 0;
                foreach (DataSetS143.EmittenteRow rows in ceWebProvvigioneDataSet.Emittente.Rows)
                {
                    // Rows whose TipoEmittente text is empty are copied under the label
                    // "Patrimonio non rappresentabile", without a percentage and without touching
                    // the represented subtotals.
                    if (rows["TipoEmittente"].Equals(""))
                    {
                        DataRow newRow_PNR = ceWebProvvigioneDataSet.EmittenteNoRap.NewRow();
                        newRow_PNR["TipoEmittente"] = "Patrimonio non rappresentabile";
                        newRow_PNR["Controvalore"] = rows["Controvalore"];
                        newRow_PNR["Red"] = rows["Red"];
                        newRow_PNR["Green"] = rows["Green"];
                        newRow_PNR["Blue"] = rows["Blue"];
                        ceWebProvvigioneDataSet.EmittenteNoRap.Rows.Add(newRow_PNR);
                    }
                    else
                    {
                        DataRow newRow_EM = ceWebProvvigioneDataSet.EmittenteRap.NewRow();
                        newRow_EM["TipoEmittente"] = rows["TipoEmittente"];
                        newRow_EM["Controvalore"] = rows["Controvalore"];
                        newRow_EM["Percentage"] = rows["Percentage"];
                        newRow_EM["Red"] = rows["Red"];
                        newRow_EM["Green"] = rows["Green"];
                        newRow_EM["Blue"] = rows["Blue"];
                        // The subtotals re-parse the already formatted counter-value and the
                        // adjusted percentage. TotaleRap's percentage is therefore below 100
                        // whenever non-representable rows carry a non-zero share.
                        tTotaleRap += Decimal.Parse(rows["Controvalore"].ToString());
                        tTotalePercRap += Decimal.Parse(rows["Percentage"].ToString());
                        ceWebProvvigioneDataSet.EmittenteRap.Rows.Add(newRow_EM);
                    }
                }

                DataRow newRowRap_T = ceWebProvvigioneDataSet.TotaleRap.NewRow();
                newRowRap_T["Descrizione"] = "Totale rappresentato";
                newRowRap_T["Controvalore"] = formatta.ConvertNum(tTotaleRap);
                newRowRap_T["Percentage"] = formatta.ConvertNum(tTotalePercRap);
                ceWebProvvigioneDataSet.TotaleRap.Rows.Add(newRowRap_T);

                DataRow newRow_T = ceWebProvvigioneDataSet.Totale.NewRow();
                newRow_T["Descrizione"] = "Totale";
                newRow_T["Controvalore"] = formatta.ConvertNum(tTotale);               
                newRow_T["Percentage"] = formatta.ConvertNum(100);
                ceWebProvvigioneDataSet.Totale.Rows.Add(newRow_T);

                oRis.DatiSezione = ceWebProvvigioneDataSet;
                oRis.Esito = ceWebProvvigioneDataSet.Emittente.Rows.Count;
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
