/*
 * Builds the credit-risk chart data for the savings analysis. From the query result it takes the
 * row with the lowest ordine and splits the holdings into credit-risk, non-credit-risk and
 * non-representable counter-values. It then writes table rows, chart slices with fixed RGB
 * colours, optional covered and non-covered wealth rows, and a grand total. The negative
 * current-account, self-financing and in-transit amounts held on dataThread only decide whether
 * the total gets a "*" note marker.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    internal class DSS140AnalisiRisparmioCharts : IDataSection
    {
        StructColor toBeFound;
        #region IDataSection Members

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            FormatNum formatta = new FormatNum();
            DataSectionResult oRis = new DataSectionResult();
            DataTable dati_dataset = null;
            dati_dataset = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            // With no data the method returns before creating any data set, so DatiSezione stays
            // unset and Esito is 0.
            if (dati_dataset.Rows.Count == 0)
            {
                oRis.Esito = 0;
                return oRis;
            }

            toBeFound.Tipo = "Classi Rischio Credito";
            DataRow drSelected;
            DataView dv = new DataView(dati_dataset);
            // Sorting the view by ordine and copying it to a new table puts the lowest ordine
            // first. Only that one row is read; all other rows are ignored.
            dv.Sort = "ordine";
            DataTable dtbl = dv.ToTable();
            drSelected = dtbl.Rows[0];

            DataSetS140 ceTestataDataSet = new DataSetS140();
            ceTestataDataSet.RischioCredito.Columns["CounterValue"].Caption = "Controvalore (€)";
            ceTestataDataSet.RischioCredito.Columns["Percentage"].Caption = "Peso (%)";

            decimal ctvRischioCredito = Convert.ToDecimal(drSelected["CTV_CreditRisk"]);
            decimal ctvNonRischioCredito = Convert.ToDecimal(drSelected["CTV_na"]);
            decimal ctvNONRappresentato = Convert.ToDecimal(drSelected["CTV_Notcovered"]);
            decimal ctvNegativoCC = dataThread.TotalNegativeCurrentAccountValue;
            decimal ctvNegativoAutofinanziamento = dataThread.TotalSelfNegCurrentAccountValue;
            decimal ctvPartiteViaggianti = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
            decimal tot_rappresentato = ctvRischioCredito + ctvNonRischioCredito + ctvNONRappresentato;
            // The marker is set when the self-financing or current-account negative value is below
            // zero, or when investment plus divestment in-transit amounts are non-zero. For
            // example, in-transit amounts of +500 and -500 sum to 0 and add no marker.
            string sNota = ((ctvNegativoAutofinanziamento < 0 || ctvPartiteViaggianti != 0 || ctvNegativoCC < 0) ? "*" : "");

            #region <<<<<<<<<<<<<<<<<<<<<<<<<<< RISCHIO CREDITO >>>>>>>>>>>>>>>>>>>>>>>>>>>>
            // Each category is written twice: as a table row with label, formatted counter-value
            // and percentage, and as a chart slice with the same percentage and colour.
            DataRow newDr = ceTestataDataSet.RischioCredito.NewRow();
            newDr["RiskClassName"] = "Soggetto a Rischio Credito";
            newDr["CounterValue"] = formatta.ConvertNum(ctvRischioCredito);
            newDr["Percentage"] = decimal.Round(Convert.ToDecimal(drSelected["PERC_CreditRisk"]), 2);
            newDr["Red"] = 252;
            newDr["Green"] = 202;
            newDr["Blue"] = 203;
            ceTestataDataSet.RischioCredito.Rows.Add(newDr);

            newDr = ceTestataDataSet.ChartData.NewRow();
            newDr["Percentage"] = decimal.Round(Convert.ToDecimal(drSelected["PERC_CreditRisk"]), 2);
            newDr["Red"] = 252;
            newDr["Green"] = 202;
            newDr["Blue"] = 203;
            ceTestataDataSet.ChartData.Rows.Add(newDr);

            newDr = ceTestataDataSet.RischioCredito.NewRow();
            newDr["RiskClassName"] = "Non soggetto a Rischio Credito";
            newDr["CounterValue"] = formatta.ConvertNum(ctvNonRischioCredito);
            newDr["Percentage"] = decimal.Round(Convert.ToDecimal(drSelected["PERC_na"]), 2);
            newDr["Red"] = 183;
            newDr["Green"] = 203;
            newDr["Blue"] = 227;
            ceTestataDataSet.RischioCredito.Rows.Add(newDr);

            newDr = ceTestataDataSet.ChartData.NewRow();
            // This slice takes PERC_na without the two-decimal rounding used for its table row and
            // for the credit-risk slice.
            newDr["Percentage"] = Convert.ToDecimal(drSelected["PERC_na"]);
            newDr["Red"] = 183;
            newDr["Green"] = 203;
            newDr["Blue"] = 227;
            ceTestataDataSet.ChartData.Rows.Add(newDr);
            #endregion <<<<<<<<<<<<<<<<<<<<<<<<<<< RISCHIO CREDITO >>>>>>>>>>>>>>>>>>>>>>>>>>>>

            // Covered and non-covered rows appear only when some value is not representable. The
            // covered row's counter-value is credit-risk plus non-credit-risk, shown as 100%.
            if (ctvNONRappresentato > 0)
            {
                DataRow newPatrimCoperto = ceTestataDataSet.PatrimonioCoperto.NewRow();
                newPatrimCoperto["RiskclassName"] = "Patrimonio complessivo";
                newPatrimCoperto["CounterValue"] = formatta.ConvertNum((ctvRischioCredito + ctvNonRischioCredito));
                newPatrimCoperto["Percentage"] = 100;
                ceTestataDataSet.PatrimonioCoperto.Rows.Add(newPatrimCoperto);

                DataRow newPatrimNonCoperto = ceTestataDataSet.PatrimonioNonCoperto.NewRow();
                newPatrimNonCoperto["RiskclassName"] = "Patrimonio non rappresentabile";
                newPatrimNonCoperto["CounterValue"] = formatta.ConvertNum(ctvNONRappresentato);
                ceTestataDataSet.PatrimonioNonCoperto.Rows.Add(newPatrimNonCoperto);
            }

            DataRow drRischioCreditoTotal = ceTestataDataSet.RischioCreditoTotal.NewRow();
            drRischioCreditoTotal["Totale"] = "Patrimonio totale";
            // The total counter-value includes the non-representable amount too, with the note
            // marker appended to the formatted text. A Percentage of 100 is set only when nothing
            // is non-representable; otherwise it is left unset.
            drRischioCreditoTotal["CounterValue"] = formatta.ConvertNum(tot_rappresentato) + sNota;
            if (ctvNONRappresentato <= 0)
                drRischioCreditoTotal["Percentage"] = 100;
            ceTestataDataSet.RischioCreditoTotal.Rows.Add(drRischioCreditoTotal);

            oRis.DatiSezione = ceTestataDataSet;
            // Esito is the number of query rows, not the number of rows written.
            oRis.Esito = dati_dataset.Rows.Count;
            return oRis;

        }
        #endregion
    }
}
