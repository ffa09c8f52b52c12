/*
 * Builds the per-intermediary breakdown. Each source row is copied with its amount and given a
 * palette color chosen by intermediary name; the first row also absorbs both partite viaggianti
 * values. Weights are then recomputed from the summed amounts, the rounding gap from 100 goes onto
 * the largest weight, and the total row is written. The total and the finished table are stored on
 * dataThread as TotaleS6 and DtDSS6Intermediari. DSS154PatrimonioFinanziario reads TotaleS6, so
 * this section must run before it.
 */
using System;
using System.Collections.Generic;
using System.Data;



using PDFGenerator;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;

/// <summary>
/// Classe che si occupa di ritornare la DataTable della Sezione 6 di un report
/// </summary>
/// 

public class DSS153PatrimonioFinanziario : IDataSection
{
    public StructColor toBeFound = new StructColor();

    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, String querySql, DataThread dataThread)
    {
        DataSectionResult dsr = new DataSectionResult();
        decimal totale;
        totale = 0;
        DataTable dtSource = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
        DataSetS153 dataSetSezione = new DataSetS153();

        // The asterisk in the caption appears only when dataThread reports a non-zero negative
        // current account total.
        if (dataThread.TotalNegativeCurrentAccountValue != 0)
        {
            dataSetSezione.Intermediario.Columns["Controvalore"].Caption = "Controvalore *<br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
        }
        else
        {
            dataSetSezione.Intermediario.Columns["Controvalore"].Caption = "Controvalore <br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
        }

        dataSetSezione.Intermediario.Columns["Percentuale"].Caption = "Peso <br> (%)  &nbsp;";

        toBeFound.Tipo = "Intermediario";
        DataRow drDestination;
        int intermediario = 1;
        String banca = String.Empty;

        decimal controvaloreConto = 0;
       




        foreach (DataRow dr in dtSource.Rows)
        {
            drDestination = dataSetSezione.Intermediario.NewRow();
            drDestination["Descrizione"] = dr["Intermediario"];
            drDestination["Controvalore"] = dr["Controvalore"];
            drDestination["Percentuale"] = dr["Percentuale"];


            // banca is empty only until the first row is read, so partite viaggianti are added to
            // the first row alone. If that row's Banca is itself an empty string, the adjustment
            // repeats on the next row.
            if (banca == String.Empty)
            {
                banca = (String)dr["Banca"];
                drDestination["Controvalore"] = (Convert.ToDecimal(drDestination["Controvalore"]) + dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento).ToString();
            }

            if (controvaloreConto == 0)
                controvaloreConto = dataThread.ContoCorrente;


            toBeFound.Codice = dr["Intermediario"].ToString();
            // When the lookup returns 0, the odd counter is used instead, so intermediaries
            // without a color take palette entries 1, 3, 5 and so on in row order.
            Int32 index = ClsFunzioniGeneriche.findRightColors(toBeFound);
            if (index == 0)
                index = intermediario;

            drDestination["Red"] = ClsFunzioniGeneriche.Colors[index].Red;
            drDestination["Green"] = ClsFunzioniGeneriche.Colors[index].Green;
            drDestination["Blue"] = ClsFunzioniGeneriche.Colors[index].Blue;
            totale += Convert.ToDecimal(drDestination["Controvalore"]);
            dataSetSezione.Intermediario.Rows.Add(drDestination);
            intermediario += 2;
        }

        //formattazione rappresentazioni grafiche
        foreach (DataRow dr in dataSetSezione.Intermediario.Rows)
        {
            decimal controV = Convert.ToDecimal(dr["Controvalore"]);
            // Source weights are discarded and recomputed: with totale 300, a row of 100 gives
            // 0.3333, then 33.33. A zero total gives 0 for every row.
            decimal perc = totale != 0 ? controV / totale : 0;
            perc = decimal.Round(perc, 4);
            perc = perc * 100;
            dr["Percentuale"] = perc.ToString();
        }

        decimal totalPercentuale = new Decimal(100);

        String MaxAssetIstitute = null;
        Decimal MaxPercentuale = 0;

        foreach (DataRow dr in dataSetSezione.Intermediario.Rows)
        {
            decimal currentPercentage = Convert.ToDecimal(dr["Percentuale"]);
            // The strict comparison keeps the first row with the largest weight.
            if (currentPercentage > MaxPercentuale)
            {
                MaxPercentuale = currentPercentage;
                MaxAssetIstitute = dr["Descrizione"].ToString();
            }
            totalPercentuale -= currentPercentage;
        }

        if (totalPercentuale != 0)
        {
            foreach (DataRow dr in dataSetSezione.Intermediario.Rows)
            {
                // Rows are matched by description, so if two rows share the largest row's
                // description, both receive the gap.
                if (dr["Descrizione"].ToString() == MaxAssetIstitute)
                {
                    decimal currentPercentage = Convert.ToDecimal(dr["Percentuale"]);
                    currentPercentage += totalPercentuale;
                    dr["Percentuale"] = currentPercentage.ToString();
                }
            }
        }
        //provvedo a calcolare la percentuale sul valore totale intera...

        DataRow drTotal = dataSetSezione.IntermediarioTotale.NewRow();
        drTotal["Totale"] = "TOTALE";
        drTotal["Controvalore"] = totale;
        dataThread.TotaleS6 = totale;
        // A negative total is shown with 0 percent instead of 100.
        if (totale >= 0)
            drTotal["Percentuale"] = 100.0;
        else
            drTotal["Percentuale"] = 0.0;
        dataSetSezione.IntermediarioTotale.Rows.Add(drTotal);

        //end formattazione

        if (dataSetSezione.Intermediario.Rows.Count > 0)
        {
            FormatNum numbersFormat = new FormatNum();
            numbersFormat.NormalizePerc(dataSetSezione.Intermediario, "Percentuale");
            dataThread.DtDSS6Intermediari = dataSetSezione.Intermediario;
        }
        else
        {
            // With no rows, a fresh empty table is stored, so DtDSS6Intermediari is replaced even
            // when nothing was produced.
            dataThread.DtDSS6Intermediari = new DataSetS6.IntermediarioDataTable();
        }

        dsr.DatiSezione = dataSetSezione;
        dsr.Esito = dtSource.Rows.Count;
        return dsr;
    }

}
