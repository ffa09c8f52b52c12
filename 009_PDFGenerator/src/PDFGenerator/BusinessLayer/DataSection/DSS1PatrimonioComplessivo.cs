/*
 * Builds the overall-patrimony section from the first row of the query. It writes three
 * DatiPatrimonio rows (Finanziario, Immobiliare, Altro) with amount, weight and colour, matching
 * DatiGrafico rows for the chart, and a TOTALE row fixed at 100%. The toBeFound key gets its type
 * TipoPatrimonio once, and its Codice is changed before each ClsFunzioniGeneriche.findRightColors
 * call; the returned index picks the RGB values from ClsFunzioniGeneriche.Colors. The weights are
 * then passed through FormatNum.NormalizePerc. An empty result or a negative total yields no data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NLog;

namespace PDFGenerator.BusinessLayer.DataSection
{
    public class DSS1PatrimonioComplessivo : IDataSection
    {
        /// <summary>
        /// Lookup key reused by every colour search in getDataSection. Only Codice changes between
        /// searches, so Tipo must be set before the first one.
        /// </summary>
        private StructColor toBeFound = new StructColor();

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult result = new DataSectionResult();
            int idx = 0;
            DataTable dataTable = null;
            dataTable = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            // With zero rows, Esito is 0 and DatiSezione stays unset.
            result.Esito = dataTable.Rows.Count;
            if (dataTable.Rows.Count == 0)
            {
                return result;
            }
            
            toBeFound.Tipo = "TipoPatrimonio";

            // Only the first row is read. Any further rows count only toward the number stored in
            // Esito.
            DataRow dataRow = dataTable.Rows[0];
            DataRow dataRow1 = null;

            DataSetS1 dataSetS1 = new DataSetS1();
            // The asterisk in the amount caption appears only when the thread carries a non-zero
            // negative current account total.
            if (dataThread.TotalNegativeCurrentAccountValue != 0)
            {
                // The captions hold HTML line breaks and non-breaking spaces for the rendered
                // column header.
                dataSetS1.DatiPatrimonio.Columns["Controvalore"].Caption = "Controvalore *<br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
            }
            else
            {
                dataSetS1.DatiPatrimonio.Columns["Controvalore"].Caption = "Controvalore <br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
            }

            dataSetS1.DatiPatrimonio.Columns["Percentuale"].Caption = "Peso <br> (%)  &nbsp;";

            //Finanziario (azioni, obbligazioni e prodotti d’investimento presenti in sintesi)
            dataRow1 = dataSetS1.DatiPatrimonio.NewRow();
            dataRow1["Patrimonio"] = "Finanziario";
            dataRow1["Controvalore"] = Convert.ToDecimal(dataRow["FinanziarioCTV"]);
            dataRow1["Percentuale"] = dataRow["FinanziarioPerc"];
            // The Finanziario table row uses a fixed white colour instead of a palette lookup.
            dataRow1["Red"] = 255; dataRow1["Green"] = 255; dataRow1["Blue"] = 255;
            dataSetS1.DatiPatrimonio.Rows.Add(dataRow1);

            // The first chart row is stacked. Controvalore1 uses the PTBF colour, and
            // Controvalore2 (third-party patrimony) uses the PTTZ colour in the Red1/Green1/Blue1
            // columns.
            dataRow1 = dataSetS1.DatiGrafico.NewRow();

            //BancaEltara  (compreso il valore del conto corrente)
            dataRow1["Controvalore1"] = Convert.ToDecimal(dataRow["BFCTV"]);
            dataRow1["Controvalore2"] = dataRow["PatrimonioTerziCTV"];
            toBeFound.Codice = "PTBF";
            idx = ClsFunzioniGeneriche.findRightColors(toBeFound);
            dataRow1["Red"] = ClsFunzioniGeneriche.Colors[idx].Red; dataRow1["Green"] = ClsFunzioniGeneriche.Colors[idx].Green; dataRow1["Blue"] = ClsFunzioniGeneriche.Colors[idx].Blue;
            toBeFound.Codice = "PTTZ";
            idx = ClsFunzioniGeneriche.findRightColors(toBeFound);
            dataRow1["Red1"] = ClsFunzioniGeneriche.Colors[idx].Red; dataRow1["Green1"] = ClsFunzioniGeneriche.Colors[idx].Green; dataRow1["Blue1"] = ClsFunzioniGeneriche.Colors[idx].Blue;

            dataSetS1.DatiGrafico.Rows.Add(dataRow1);

            //Immobiliare (patrimonio immobiliare detenuto nell’ambito del servizio di consulenza patrimoniale)
            toBeFound.Codice = "PTIM";
            // The same PTIM colour index is used for both the table row and the chart row below.
            // PTAL does the same for Altro.
            idx = ClsFunzioniGeneriche.findRightColors(toBeFound);
            dataRow1 = dataSetS1.DatiPatrimonio.NewRow();
            dataRow1["Patrimonio"] = "Immobiliare";
            dataRow1["Controvalore"] = dataRow["ImmobiliareCTV"];
            dataRow1["Percentuale"] = dataRow["ImmobiliarePerc"];
            dataRow1["Red"] = ClsFunzioniGeneriche.Colors[idx].Red; dataRow1["Green"] = ClsFunzioniGeneriche.Colors[idx].Green; dataRow1["Blue"] = ClsFunzioniGeneriche.Colors[idx].Blue;
            dataSetS1.DatiPatrimonio.Rows.Add(dataRow1);

            dataRow1 = dataSetS1.DatiGrafico.NewRow();
            dataRow1["Controvalore1"] = dataRow["ImmobiliareCTV"];
            dataRow1["Red"] = ClsFunzioniGeneriche.Colors[idx].Red; dataRow1["Green"] = ClsFunzioniGeneriche.Colors[idx].Green; dataRow1["Blue"] = ClsFunzioniGeneriche.Colors[idx].Blue;
            dataSetS1.DatiGrafico.Rows.Add(dataRow1);

            //Altro (ad esempio polizze non assicurative, oro, valute, opere d’arte)
            toBeFound.Codice = "PTAL";
            idx = ClsFunzioniGeneriche.findRightColors(toBeFound);
            dataRow1 = dataSetS1.DatiPatrimonio.NewRow();
            dataRow1["Patrimonio"] = "Altro";
            dataRow1["Controvalore"] = dataRow["AltroCTV"];
            dataRow1["Percentuale"] = dataRow["AltroPerc"];
            dataRow1["Red"] = ClsFunzioniGeneriche.Colors[idx].Red; dataRow1["Green"] = ClsFunzioniGeneriche.Colors[idx].Green; dataRow1["Blue"] = ClsFunzioniGeneriche.Colors[idx].Blue;
            dataSetS1.DatiPatrimonio.Rows.Add(dataRow1);

            dataRow1 = dataSetS1.DatiGrafico.NewRow();
            dataRow1["Controvalore1"] = dataRow["AltroCTV"];
            dataRow1["Red"] = ClsFunzioniGeneriche.Colors[idx].Red; dataRow1["Green"] = ClsFunzioniGeneriche.Colors[idx].Green; dataRow1["Blue"] = ClsFunzioniGeneriche.Colors[idx].Blue;
            dataSetS1.DatiGrafico.Rows.Add(dataRow1);

            dataRow1 = dataSetS1.DatiPatrimonioTotale.NewRow();
            dataRow1["Totale"] = "TOTALE";
            dataRow1["Controvalore"] = Convert.ToDecimal(dataRow["TotaleCTV"]);
            // The total weight is written as 100 whatever the row weights are.
            dataRow1["Percentuale"] = 100.00;
            dataSetS1.DatiPatrimonioTotale.Rows.Add(dataRow1);

            FormatNum fn = new FormatNum();
            if (dataTable.Rows.Count != 0)
                fn.NormalizePerc(dataSetS1.DatiPatrimonio, "Percentuale");

            // A negative TotaleCTV discards the built dataset, giving Esito 0 and a null
            // DatiSezione. Example: a TotaleCTV of -10 gives Esito 0 even with one query row.
            if (Convert.ToDecimal(dataRow["TotaleCTV"]) < 0)
            {
                result.Esito = 0;
                result.DatiSezione=null;
            }
            else
            {
                result.Esito = dataTable.Rows.Count;
                result.DatiSezione = dataSetS1;
            }
                        
            return result;
        }
    }
}
