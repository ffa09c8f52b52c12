/*
 * Builds a one-product summary of a protected product. The caller's querySql is a type code ("1",
 * "2" or "3") that picks a fixed query, and the optional contract from the constructor narrows the
 * result. The first remaining row fills one row each for product, reference value, performance and
 * protection components, protected value and reference date. Two ChartData rows hold the
 * protection and performance shares of the reference value for a pie chart, using the same colours
 * as the matching component rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PDFGenerator.BusinessLayer.DataSection
{
    internal class DSS175DettaglioProdottiProtettiBlueWhite : IDataSection
    {
        /// <summary>
        /// Set only by the second constructor; when it is null or empty, every row of the result is
        /// kept.
        /// </summary>
        private string _contratto;

        public DSS175DettaglioProdottiProtettiBlueWhite()
        {

        }

        public DSS175DettaglioProdottiProtettiBlueWhite(string contratto)
        {
            _contratto = contratto;
        }

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                string tipoProdotto = querySql;
                FormatNum num = new FormatNum();
                DataSectionResult dsr = new DataSectionResult();

            // HO QUERY DIVERSE A SECONDA DEL TIPO PRODOTTO POSSEDUTO (LINEE, BLUE, WHITE)
                switch (tipoProdotto)
                {
                    case "1": // LINEE
                        querySql = "[C6martPeriodico].PL_MP_S175LineaProtettaMultiramo";
                        break;
                    case "2": // BLUE
                        querySql = "[C6martPeriodico].PL_MP_S175BlueProtection";
                        break;
                    case "3": // WHITE
                        querySql = "[C6martPeriodico].PL_MP_S175WhiteProtection";
                        break;
                    default:
                    break;

                }


                DataTable dtResult = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                // Cerco di estrarre il contratto richiesto 
                if (!string.IsNullOrEmpty(_contratto))
                    dtResult = dtResult.AsEnumerable().Where(d => d.Field<string>("Contratto").Equals(_contratto)).CopyToDataTable();

                DataSetS175 dataSet = new DataSetS175();

                DataRow row = dataSet.Prodotto.NewRow();
                // Only the first row is used; with more than one product row, the rest are
                // ignored. An empty result makes this index throw.
                row["DescrizioneProdotto"] = dtResult.Rows[0]["DescrizioneProdotto"].ToString();
                row["Contratto"] = dtResult.Rows[0]["Contratto"].ToString();
                dataSet.Prodotto.Rows.Add(row);

                row = dataSet.ControvaloreRiferimento.NewRow();
                // Only type "1" gets the single-asterisk label here and in the protection label;
                // the other types get one more asterisk.
                row["Descrizione"] = (tipoProdotto == "1" ? "Controvalore di riferimento (€)" : "Controvalore di riferimento* (€)");
                row["Valore"] = num.ConvertNum(dtResult.Rows[0]["ControvaloreRiferimento"].ToString());
                dataSet.ControvaloreRiferimento.Rows.Add(row);

                row = dataSet.ComponentePerformance.NewRow();
                row["Descrizione"] = "Componente di performance (€)";
                row["Valore"] = num.ConvertNum(dtResult.Rows[0]["ComponentePerformance"].ToString());
                // This performance colour and its ChartData slice below share the same RGB values,
                // as do the protection row and its slice.
                row["Red"] = 255;
                row["Green"] = 164;
                row["Blue"] = 58;
                dataSet.ComponentePerformance.Rows.Add(row);

                row = dataSet.ComponenteProtezione.NewRow();
                row["Descrizione"] = (tipoProdotto == "1" ? "Componente di protezione* (€)" : "Componente di protezione** (€)");  
                row["Valore"] = num.ConvertNum(dtResult.Rows[0]["ComponenteProtezione"].ToString());
                row["Red"] = 95;
                row["Green"] = 215;
                row["Blue"] = 95;
                dataSet.ComponenteProtezione.Rows.Add(row);

                row = dataSet.ControvaloreProtetto.NewRow();
                row["Descrizione"] = "Controvalore protetto (€)";
                row["Valore"] = num.ConvertNum(dtResult.Rows[0]["ControvaloreProtetto"].ToString());
                dataSet.ControvaloreProtetto.Rows.Add(row);

                row = dataSet.DataRiferimento.NewRow();
                row["Descrizione"] = "Data di riferimento";
                row["Valore"] = dtResult.Rows[0]["DataRiferimento"].ToString().Substring(0, 10);
                dataSet.DataRiferimento.Rows.Add(row);

                // Inserisco il colore per il grafico a torta
                row = dataSet.ChartData.NewRow();
                // Share is component divided by reference value, times 100, rounded to two
                // decimals with banker's rounding. For example, 800 of 1,000 gives 80.00 and 200
                // of 1,000 gives 20.00. A zero reference value throws DivideByZeroException.
                row["Percentage"] = Decimal.Round((Convert.ToDecimal(dtResult.Rows[0]["ComponenteProtezione"]) / Convert.ToDecimal(dtResult.Rows[0]["ControvaloreRiferimento"])) * Decimal.Parse("100"), 2);
                row["Red"] = 95;
                row["Green"] = 215;
                row["Blue"] = 95;
                dataSet.ChartData.Rows.Add(row);

                row = dataSet.ChartData.NewRow();
                row["Percentage"] = Decimal.Round((Convert.ToDecimal(dtResult.Rows[0]["ComponentePerformance"]) / Convert.ToDecimal(dtResult.Rows[0]["ControvaloreRiferimento"])) * Decimal.Parse("100"), 2);
                row["Red"] = 255;
                row["Green"] = 164;
                row["Blue"] = 58;
                dataSet.ChartData.Rows.Add(row);

                // Appego i risultati
                dsr.Esito = dataSet.Prodotto.Rows.Count;
                dsr.DatiSezione = dataSet; 

                return dsr;

            }
            catch (Exception e)
            {
                throw e;
            }

        }

    }
}
