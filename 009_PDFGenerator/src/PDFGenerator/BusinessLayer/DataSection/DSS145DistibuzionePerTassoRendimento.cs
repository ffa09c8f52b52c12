/*
 * Builds the rate-type breakdown in DataSetS145 from the section query. Each source row first
 * becomes a Tasso row, with a rounded percentage, and the rounding gap to 100 is put into the
 * first row. The Tasso rows are then split into two groups: rows with an empty TipoTasso go to
 * TassoNoRap as "Patrimonio non rappresentabile", and every other row goes to TassoRap. Subtotals
 * for the represented rows go to TotaleRap, and the overall Totale row shows the full countervalue
 * at 100%.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace PDFGenerator.BusinessLayer.DataSection
{
    class DSS145DistibuzionePerTassoRendimento : IDataSection
    {
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, String querySql, DataThread dataThread)
        {
            try
            {
                FormatNum FN = new FormatNum();
                DataSectionResult result = new DataSectionResult();
                DataTable dataSeda = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                DataSetS145 DS = new DataSetS145();
                // totControvalore and totPerc cover every row; totControvalore2 and totPerc2 cover
                // only the rows that go to TassoRap.
                Decimal totControvalore = 0, totPerc = 100, totControvalore2 = 0, totPerc2 = 0;
                for (int i = 0; i < dataSeda.Rows.Count; i++)
                {
                    DataRow drT = DS.Tasso.NewRow();
                    drT["TipoTasso"] = dataSeda.Rows[i]["TipoTasso"].ToString();
                    drT["Controvalore"] = FN.ConvertNum(dataSeda.Rows[i]["Controvalore"]);
                    totControvalore += decimal.Parse(drT["Controvalore"].ToString());
                    drT["Percentage"] = decimal.Round(Convert.ToDecimal(dataSeda.Rows[i]["Percentage"]), 2, MidpointRounding.AwayFromZero);
                    totPerc -= decimal.Parse(drT["Percentage"].ToString());
                    drT["Red"] = dataSeda.Rows[i]["Red"];
                    drT["Green"] = dataSeda.Rows[i]["Green"];
                    drT["Blue"] = dataSeda.Rows[i]["Blue"];
                    DS.Tasso.Rows.Add(drT);
                }
                // Unlike the maturity section, the rounding gap goes to the first row, so the rows
                // in TassoRap plus those in TassoNoRap add up to 100.
                if (DS.Tasso.Rows.Count > 0)
                    DS.Tasso.Rows[0]["Percentage"] = decimal.Parse(DS.Tasso.Rows[0]["Percentage"].ToString()) + totPerc;
                
                // This pass has to run after the rounding fix, so that the adjusted first row is
                // what gets copied into TassoRap or TassoNoRap.
                foreach (DataSetS145.TassoRow row in DS.Tasso.Rows)
                {
                    // A TipoTasso that is exactly the empty string marks holdings with no rate.
                    // These rows get a fixed label, and no percentage is copied for them.
                    if (row["TipoTasso"].Equals(""))
                    {
                        DataRow drT2 = DS.TassoNoRap.NewRow();
                        drT2["TipoTasso"] = "Patrimonio non rappresentabile";
                        drT2["Controvalore"] = row["Controvalore"];
                        drT2["Red"] = row["Red"];
                        drT2["Green"] = row["Green"];
                        drT2["Blue"] = row["Blue"];
                        DS.TassoNoRap.Rows.Add(drT2);
                    }
                    else
                    {
                        DataRow drT2 = DS.TassoRap.NewRow();
                        drT2["TipoTasso"] = row["TipoTasso"];
                        drT2["Controvalore"] = row["Controvalore"];
                        drT2["Percentage"] = row["Percentage"];
                        drT2["Red"] = row["Red"];
                        drT2["Green"] = row["Green"];
                        drT2["Blue"] = row["Blue"];
                        // Only represented rows add to these subtotals, so TotaleRap can be below
                        // 100% when a non-representable row exists.
                        totControvalore2 += decimal.Parse(row["Controvalore"].ToString());
                        totPerc2 += decimal.Parse(row["Percentage"].ToString());
                        DS.TassoRap.Rows.Add(drT2);
                    }
                }

                // TotaleRap is always added, even when no rows are represented; in that case it
                // shows zero amounts.
                DataRow drT3 = DS.TotaleRap.NewRow();
                drT3["Descrizione"] = "Totale rappresentato";
                drT3["Controvalore"] = FN.ConvertNum(totControvalore2);
                drT3["Percentage"] = FN.ConvertNum(totPerc2);
                DS.TotaleRap.Rows.Add(drT3);

                DataRow drT4 = DS.Totale.NewRow();
                drT4["Descrizione"] = "Totale";
                drT4["Controvalore"] = FN.ConvertNum(totControvalore);
                drT4["Percentage"] = FN.ConvertNum(100);
                DS.Totale.Rows.Add(drT4);

                result.DatiSezione = DS;
                // Esito counts every Tasso row, including the non-representable one.
                result.Esito = DS.Tasso.Rows.Count;
                return result;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
    }
}
