/*
 * Builds the macro asset class breakdown reconciled with the intermediary section. The amount
 * target is dataThread.TotaleS6, written by DSS153PatrimonioFinanziario, less partite viaggianti
 * and non-representable assets. Each source row is rounded to cents, colored through the shared
 * toBeFound key and subtracted from that target; the amount gap and the weight gap from 100 are
 * each put on the largest row. Optional rows for non-representable assets, partite viaggianti,
 * negative current account and negative liquidity then decide the total label and whether a grand
 * Totale row is built. The share of totale over patrimonioFinanziarioCTV is also stored. With no
 * source rows all of this is skipped and Esito is 0.
 */
using System;
using System.Collections.Generic;
using System.Data;



using PDFGenerator;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;

/// <summary>
/// Classe che si occupa di ritornare la DataTable della Sezione 6/Bis di un report
/// </summary>
public class DSS154PatrimonioFinanziario : IDataSection
{
    /// <summary>
    /// Lookup key for findRightColors. Tipo is fixed per call and Codice is rewritten per row; as
    /// an instance field it is shared by calls on the same object.
    /// </summary>
    public StructColor toBeFound = new StructColor();
    #region Public methods ...
    /// <summary>
    /// Torna la struttura DataTable di una sezione Report
    /// </summary>
    /// <param name="tabelleSessione">la lista di tabelle che permettono di sostituire parametri di Sessione 
    /// con valori reali richiesti per la costruzione della query</param>
    /// <param name="querySql">Il codice sql che identifica la sezione da formare</param>
    /// <param name="dataThread">Il thread determina i parametri dell tipo Thread da usare nella query Sql</param>
    /// <returns></returns>
    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, String querySql, DataThread dataThread)
    {
        DataSectionResult dsr = new DataSectionResult();
        decimal totale;
        totale = 0;
        DataTable dtSource = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
        DataSetS154 dataSetSezione = new DataSetS154();
        #region IDataSection Members
        //formattazione rappresentazioni grafiche
        toBeFound.Tipo = "MacroAssetClass";
        dataSetSezione.MacroAssetClass.Columns["Controvalore"].Caption = "Controvalore <br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
        dataSetSezione.MacroAssetClass.Columns["Percentuale"].Caption = "Peso <br> (%)";

        DataRow drDestination;
        decimal patrimonioFinanziarioCTV = 0;
        decimal PartiteViaggianti = 0;
        decimal controvaloreConto = 0;
        String banca = String.Empty;


        // Rounded weights are subtracted from 100, leaving only the rounding gap.
        Decimal SumPercentuale = 100;
        DataRow dwMaxPercentuale = null;
        Decimal MaxPercentuale = 0;
            
        // Target trace: TotaleS6 1100, partite viaggianti 30 + 20 and non-representable 50 give
        // 1000. Rows rounded to 600.00 and 399.99 then leave a gap of 0.01.
        Decimal SumControvalore = (dataThread.TotaleS6  - (dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento) - dataThread.PatrimonioNonRappresentabile);
        DataRow dwMaxAssetIstitut = null;
        Decimal MaxControvaloreAssetIstitut = 0;

        // Nothing below runs for an empty source, so the returned data set keeps empty tables.
        if (dtSource.Rows.Count > 0)
        {



            foreach (DataRow dr in dtSource.Rows)
            {
                drDestination = dataSetSezione.MacroAssetClass.NewRow();

                drDestination["Descrizione"] = dr["assetclassname"];

                // Amounts are rounded to two decimals with banker's rounding before use, so the
                // display, the gap and totale all use the rounded amount.
                Decimal Controvalore = decimal.Round(System.Convert.ToDecimal(dr["Controvalore"]), 2);
                drDestination["Controvalore"] = Controvalore.ToString();

                // The strict comparison keeps the first of equal maxima; with no positive amount,
                // no row receives the gap.
                if (Controvalore > MaxControvaloreAssetIstitut)
                {
                    MaxControvaloreAssetIstitut = Controvalore;
                    dwMaxAssetIstitut = drDestination;
                }
                SumControvalore -= Controvalore;


                Decimal percentuale = Convert.ToDecimal(dr["Percentuale"]);
                percentuale = decimal.Round(percentuale, 2);
                if (percentuale > MaxPercentuale)
                {
                    MaxPercentuale = percentuale;
                    dwMaxPercentuale = drDestination;
                }
                SumPercentuale -= percentuale;

                drDestination["Percentuale"] = percentuale.ToString();
                // The code is trimmed before the color lookup.
                toBeFound.Codice = dr["AssetClassId"].ToString().Trim();
                Int32 index = ClsFunzioniGeneriche.findRightColors(toBeFound);
                drDestination["Red"] = ClsFunzioniGeneriche.Colors[index].Red;
                drDestination["Green"] = ClsFunzioniGeneriche.Colors[index].Green;
                drDestination["Blue"] = ClsFunzioniGeneriche.Colors[index].Blue;
                totale += Controvalore;
                dataSetSezione.MacroAssetClass.Rows.Add(drDestination);
                // Taken from the first row with a non-zero value; the cast requires the column to
                // hold a decimal.
                if (patrimonioFinanziarioCTV == 0)
                    patrimonioFinanziarioCTV = (decimal)dr["patrimonioFinanziarioCTV"];

                if (PartiteViaggianti == 0)
                    PartiteViaggianti = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;

                if (controvaloreConto == 0)
                    controvaloreConto = dataThread.ContoCorrente;

                if (banca == String.Empty)
                    banca = (String)dr["banca"];
           }

            // Example: three weights of 33.33 leave 0.01, which is added to the first, giving
            // 33.34.
            if (SumPercentuale != 0 && dwMaxPercentuale != null)
            {
                decimal MtPercentuale = System.Convert.ToDecimal(dwMaxPercentuale["Percentuale"]);
                MtPercentuale += SumPercentuale;
                dwMaxPercentuale["Percentuale"] = MtPercentuale.ToString();
            }

            // Continuing the target trace, 600.00 becomes 600.01 and totale goes from 999.99 to
            // 1000. Totale is reconciled only when a largest row exists.
            if (SumControvalore != 0 && dwMaxAssetIstitut != null)
            {
                decimal MtControvalore = System.Convert.ToDecimal(dwMaxAssetIstitut["Controvalore"]);
                MtControvalore += SumControvalore;
                dwMaxAssetIstitut["Controvalore"] = MtControvalore.ToString();
                totale += SumControvalore;
            }

            Boolean ShowTotale = true;
            
            //Patrimonio non rappresentabile...
            DataSetS154.PatrimonioNonRappresentabileRow drNRow = dataSetSezione.PatrimonioNonRappresentabile.NewPatrimonioNonRappresentabileRow();

            drNRow.Descrizione = Resource.PatrimonioNonRappresentabile_label;

            /**/
            /* Reperisco il patrimonio non rappresentabile... */
            /**/
            Decimal PatrimonioNonRappresentabileLocalValue = dataThread.PatrimonioNonRappresentabile;

            // Zero or negative values are clamped to 0 and produce no row. The clamped value is
            // still used in the label check and the grand total.
            if (PatrimonioNonRappresentabileLocalValue <= 0)
            {
                drNRow.ControValore = 0;
                PatrimonioNonRappresentabileLocalValue = 0;
            }
            else
            {
                drNRow.ControValore = PatrimonioNonRappresentabileLocalValue;
                dataSetSezione.PatrimonioNonRappresentabile.Rows.Add(drNRow);
            }


            DataSetS154.PartiteViaggiantiRow drPVRow = dataSetSezione.PartiteViaggianti.NewPartiteViaggiantiRow();
            drPVRow.Descrizione = Resource.PartiteViaggianti;
            drPVRow.ControValore = PartiteViaggianti;
            if (drPVRow.ControValore > 0)
                dataSetSezione.PartiteViaggianti.Rows.Add(drPVRow);

            DataSetS154.ContoCorrenteBancaEltaraRow drCCRow = dataSetSezione.ContoCorrenteBancaEltara.NewContoCorrenteBancaEltaraRow();
            drCCRow.Descrizione = "C/C a saldo negativo";
            drCCRow.ControValore = controvaloreConto;

            // The current account row is added only when negative, but its value is still read
            // below.
            if (drCCRow.ControValore < 0)
                dataSetSezione.ContoCorrenteBancaEltara.Rows.Add(drCCRow);

            // Unlike the current account row, this one is added for any non-zero value, positive
            // included.
            if (dataThread.TotalSelfNegCurrentAccountValue != 0)
            {
                DataSetS154.ContoCorrenteBancaEltaraRow drSelfNegRow = dataSetSezione.ContoCorrenteBancaEltara.NewContoCorrenteBancaEltaraRow();
                drSelfNegRow.Descrizione = @"Liquidità negativa ""Linee GP Eligo""";
                drSelfNegRow.ControValore = dataThread.TotalSelfNegCurrentAccountValue;
                dataSetSezione.ContoCorrenteBancaEltara.Rows.Add(drSelfNegRow);
            }  


            String NomeTotale = "TOTALE RAPPRESENTATO";

            // When no extra item applies, the total is labelled "TOTALE" and the grand Totale
            // table is left empty.
            if ((drCCRow.ControValore >= 0) && (dataThread.TotalSelfNegCurrentAccountValue >= 0) && (drPVRow.ControValore <= 0) && PatrimonioNonRappresentabileLocalValue == 0)
            {
                ShowTotale = false;
                NomeTotale = "TOTALE";
            }
               
           
       
            DataRow drTotal = dataSetSezione.MacroAssetTotale.NewRow();
            drTotal["Totale"] = NomeTotale;
            drTotal["Controvalore"] = totale;
            drTotal["Percentuale"] = 100.0;
            dataSetSezione.MacroAssetTotale.Rows.Add(drTotal);

            if (ShowTotale == true)
            {
                //Provvedo a costruire anche la tabelle finale di Patrimonio Finanziario di Sinistra..
                DataSetS154.TotaleRow drTotaleRow = dataSetSezione.Totale.NewTotaleRow();
                drTotaleRow.Descrizione = "TOTALE";
                // Grand total trace: totale 1000, non-representable 50, partite viaggianti 50,
                // current account -10 and self-negative total -5 give 1085. The last two count
                // only when negative.
                drTotaleRow.ControValore = totale + PatrimonioNonRappresentabileLocalValue + PartiteViaggianti;
                if (drCCRow.ControValore < 0)
                    drTotaleRow.ControValore += drCCRow.ControValore;
                if (dataThread.TotalSelfNegCurrentAccountValue < 0)
                    drTotaleRow.ControValore += dataThread.TotalSelfNegCurrentAccountValue;

                dataSetSezione.Totale.Rows.Add(drTotaleRow);
            }
            decimal percTable = Decimal.Zero;
            DataSetS154.RisorsePercentualiRow drp = dataSetSezione.RisorsePercentuali.NewRisorsePercentualiRow();
            // This guards the division; the divisor is the first non-zero patrimonioFinanziarioCTV
            // read from the rows.
            if (patrimonioFinanziarioCTV == decimal.Zero)
                drp.ValorePercentuale = 0;
            else
            {
                // Example: totale 1000 over 4000 gives 25.00.
                percTable = (totale / patrimonioFinanziarioCTV) * 100;
                drp.ValorePercentuale = System.Math.Round(percTable, 2, MidpointRounding.ToEven);
            }
            dataSetSezione.RisorsePercentuali.AddRisorsePercentualiRow(drp);
            FormatNum numbersFormat = new FormatNum();

            if (dtSource.Rows.Count != 0)
                numbersFormat.NormalizePerc(dataSetSezione.MacroAssetClass, "Percentuale");
            //end formattazione
        }
        dsr.DatiSezione = dataSetSezione;
        dsr.Esito = dtSource.Rows.Count;

        // A zero total forces Esito to 0, which also covers the empty-source case.
        if (totale == 0)
            dsr.Esito = 0;
        return dsr;
        #endregion
    }
    #endregion
}
