/*
 * Fills the data for the evolution chart of a protected multi-line product from a fixed query,
 * ignoring the querySql passed in. The first result row gives the product description, contract
 * and subscription date. Every row, including the first, becomes a chart point with current,
 * protected and monitored values plus its two dates. Dates are written with ToShortDateString, so
 * their format follows the current culture. Esito is the product row count: 1 when the query
 * returned rows, otherwise 0.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    /// <summary>
    /// Questa classe implement l'interfaccia IDataSection la quale si occuperà di recuperare il DataSet per la generazione
    /// della sezione 176 (Evoluzione linea protetta multiramo)
    /// </summary>
    class DSS176EvoluzioneLineaProtettaMultiramo : IDataSection
    {

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {

            DataSectionResult dsr = new DataSectionResult();

            // Popolo il DataSet
            querySql = "[C6martPeriodico].[PL_MP_S176EvoluzioneLineaProtettaMultiramo]";
            DataTable dtResult = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

            DataSetS176 templateReport = new DataSetS176();

            if (dtResult.Rows.Count > 0)
            {
                DataRow tableRow1 = templateReport.Prodotto.NewRow();
                tableRow1["DescrizioneProdotto"] = dtResult.Rows[0]["DescrizioneProdotto"].ToString();
                tableRow1["Contratto"] = dtResult.Rows[0]["Contratto"].ToString();
                // Convert.ToDateTime throws if the subscription date is DBNull.
                DateTime d = Convert.ToDateTime(dtResult.Rows[0]["DataSottoscrizione"]);
                tableRow1["DataSottoscrizione"] = d.ToShortDateString();
                templateReport.Prodotto.Rows.Add(tableRow1);

                foreach (DataRow r in dtResult.Rows)
                {

                    DataRow tableRow = templateReport.DatiGrafico.NewRow();
                    // The values are copied as they are, with no formatting or conversion, unlike
                    // the dates.
                    tableRow["Controvalore"] = r["Controvalore"];
                    tableRow["ControvaloreProtetto"] = r["ControvaloreProtetto"];
                    tableRow["ControvaloreMonitorato"] = r["ControvaloreMonitorato"];

                    d = Convert.ToDateTime(r["DataRiferimento"]);
                    tableRow["DataRiferimento"] = d.ToShortDateString();

                    d = Convert.ToDateTime(r["DataTrim"]);
                    tableRow["DataTrim"] = d.ToShortDateString();

                    // Aggiungo la riga così creata alla tabella DatiGrafico
                    templateReport.DatiGrafico.Rows.Add(tableRow);

                }

            }

            dsr.DatiSezione = templateReport;

            int fittizio = 0;
            fittizio = templateReport.Prodotto.Rows.Count;

            dsr.Esito = fittizio;
            return dsr;
        }
    }
}
