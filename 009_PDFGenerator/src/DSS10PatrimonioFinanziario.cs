/*
 * Builds the report data set for the macro asset class breakdown. Source rows from
 * SectionManager.GetDataSection are copied into the MacroAssetClass table with rounded weights and
 * a palette color, which ClsFunzioniGeneriche.findRightColors looks up through the shared
 * toBeFound key. Amounts are reconciled against dataThread.TotaleS57 and weights against 100, and
 * each gap is pushed onto the largest row. Optional rows are then added for non-representable
 * assets, negative current accounts, negative liquidity and partite viaggianti. Their presence
 * decides the label of the total row and whether a grand Totale row is built. The result's Esito
 * is the source row count, or 0 when the total is zero.
 */
using System;
using System.Collections.Generic;
using System.Data;



using PDFGenerator;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;

/// <summary>
/// Classe che si occupa di ritornare la DataTable della Sezione 10/A ed 10/B di un report
/// </summary>
public class DSS10PatrimonioFinanziario : IDataSection
{
    /// <summary>
    /// Lookup key passed to findRightColors. Tipo is set once per call and Codice is overwritten
    /// for every row just before the lookup. As an instance field it carries state between those
    /// two steps and across calls on the same object.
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
        try
        {
            DataSectionResult dsr = new DataSectionResult();
            decimal totale;
            totale = 0;
            DataTable dtSource = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            DataSetS10 dataSetSezione = new DataSetS10();
            //formattazione rappresentazioni grafiche
            toBeFound.Tipo = "MacroAssetClass";
            // The captions carry HTML line breaks and non-breaking spaces, so the header lays out
            // on two lines when rendered as HTML.
            dataSetSezione.MacroAssetClass.Columns["Controvalore"].Caption = "Controvalore <br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";

            dataSetSezione.MacroAssetClass.Columns["Percentuale"].Caption = "Peso <br> (%)";
            DataRow drDestination;
            decimal Patrimoniobancaeltaractv = 0;
            decimal controvaloreConto = 0;
            String banca = String.Empty;
            decimal PartiteViaggianti = 0;

            // Despite its name this holds an amount, not a percentage. It starts as the target
            // total from dataThread.TotaleS57, and the loop subtracts each row's Controvalore,
            // leaving the gap between the target and the sum of the rows.
            decimal SumPercentuale = dataThread.TotaleS57;

            // A negative current account balance is subtracted, which raises the target by its
            // magnitude: TotaleS57 1000 with ContoCorrente -50 gives 1050.
            if (dataThread.ContoCorrente < 0)
                SumPercentuale -= dataThread.ContoCorrente;

                DataRow dwMaxAssetIstitut = null;
                Decimal MaxControvaloreAssetIstitut = 0;

                DataRow dwMaxPercentuale = null;
                Decimal MaxPercentuale = 0;

                // The loop subtracts each rounded weight from 100, so afterwards this holds only
                // the rounding gap.
                decimal TotPercentuale = 100;
                foreach (DataRow dr in dtSource.Rows)
                {
                    drDestination = dataSetSezione.MacroAssetClass.NewRow();

                    drDestination["Descrizione"] = dr["assetclassname"];

                    decimal controValore = Convert.ToDecimal(dr["Controvalore"]);

                    drDestination["Controvalore"] = controValore.ToString();

                    // The strict comparison keeps the first of equal maxima. If no row has a
                    // positive amount, the reference stays null and the amount gap is not
                    // distributed.
                    if (controValore > MaxControvaloreAssetIstitut)
                    {
                        MaxControvaloreAssetIstitut = controValore;
                        dwMaxAssetIstitut = drDestination;
                    }

                    SumPercentuale -= controValore;

                    Decimal percentuale = Convert.ToDecimal(dr["Percentuale"]);
                    // Math.Round on a decimal with two digits uses banker's rounding: 12.345
                    // becomes 12.34 and 12.355 becomes 12.36.
                    percentuale = System.Math.Round(percentuale, 2);

                    if (percentuale > MaxPercentuale)
                    {
                        MaxPercentuale = percentuale;
                        dwMaxPercentuale = drDestination;
                    }
                    TotPercentuale -= percentuale;
                    drDestination["Percentuale"] = percentuale.ToString();
                    toBeFound.Codice = dr["AssetClassId"].ToString();

                    // These lazy assignments only read while the local is still zero or empty.
                    // With no source rows, Patrimoniobancaeltaractv, controvaloreConto and
                    // PartiteViaggianti all stay zero, so the rows and the percentage that depend
                    // on them are skipped below.
                    if (Patrimoniobancaeltaractv == 0)
                        Patrimoniobancaeltaractv = dataThread.Patrimoniobancaeltaractv;

                    if (controvaloreConto == 0)
                        controvaloreConto = dataThread.ContoCorrente;

                    // The cast from the first row's banca column throws if that column holds
                    // DBNull.
                    if (banca == String.Empty)
                        banca = (String)dr["banca"];

                    if (PartiteViaggianti == 0)
                        PartiteViaggianti = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;

                    // The returned index is used directly as a position in
                    // ClsFunzioniGeneriche.Colors.
                    Int32 index = ClsFunzioniGeneriche.findRightColors(toBeFound);
                    drDestination["Red"] = ClsFunzioniGeneriche.Colors[index].Red;
                    drDestination["Green"] = ClsFunzioniGeneriche.Colors[index].Green;
                    drDestination["Blue"] = ClsFunzioniGeneriche.Colors[index].Blue;
                    // This unboxing cast needs the source column to hold a decimal. It reads the
                    // same value that was converted and subtracted from SumPercentuale, so the two
                    // stay in step.
                    totale += (Decimal)dr["Controvalore"];
                    dataSetSezione.MacroAssetClass.Rows.Add(drDestination);
                }

                // Adding the gap makes totale equal the adjusted target, whatever the rows held.
                // With a target of 1050 and rows of 600 and 400, the gap is 50 and totale becomes
                // 1050; below, the 600 row becomes 650. With no rows, totale is the target itself.
                totale += SumPercentuale;
                // The amount gap lands on the largest row only when one was found.
                if (SumPercentuale != 0 && dwMaxAssetIstitut != null)
                {
                            decimal MtControvalore = System.Convert.ToDecimal(dwMaxAssetIstitut["Controvalore"]);
                            MtControvalore += SumPercentuale;
                            dwMaxAssetIstitut["Controvalore"] = MtControvalore.ToString();
                }


                // Example: three weights of 33.33 leave a gap of 0.01, which is added to the first
                // of them, giving 33.34.
                if (TotPercentuale != 0 && dwMaxPercentuale != null)
                        {

                            decimal MtPercentuale = System.Convert.ToDecimal(dwMaxPercentuale["Percentuale"]);
                            MtPercentuale = TotPercentuale + MtPercentuale;

                            dwMaxPercentuale["Percentuale"] = MtPercentuale.ToString();
                        }

                // These defaults apply when at least one of the extra rows below is present. The
                // check that follows the extra rows resets both.
                Boolean ShowTotale = true;
                String NomeTotale = "TOTALE RAPPRESENTATO";


                #region Creo tutte le righe ...
                //Patrimonio non rappresentabile...
                DataSetS10.PatrimonioNonRappresentabileRow drNRow = dataSetSezione.PatrimonioNonRappresentabile.NewPatrimonioNonRappresentabileRow();

                drNRow.Descrizione = Resource.PatrimonioNonRappresentabile_label;

                /**/
                /* Reperisco il patrimonio non rappresentabile... */
                /**/

                Decimal PatrimonioNonRappresentabileLocalValue = dataThread.PatrimonioNonRappresentabile;

                // A zero or negative value is clamped to 0 and no row is added. The clamped value
                // then feeds the total-label check and the grand total.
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

                // The row object is built even when it is not added, because its ControValore is
                // still compared when deciding the label and the grand total.
                DataSetS10.ContoCorrenteBancaEltaraRow drCCeSaldoNegativoRow = dataSetSezione.ContoCorrenteBancaEltara.NewContoCorrenteBancaEltaraRow();
                drCCeSaldoNegativoRow.Descrizione = "C/C a saldo negativo";
                drCCeSaldoNegativoRow.ControValore = controvaloreConto;

                if (drCCeSaldoNegativoRow.ControValore < 0)
                    dataSetSezione.ContoCorrenteBancaEltara.Rows.Add(drCCeSaldoNegativoRow);



                //SelfNegative...
                DataSetS10.ContoCorrenteBancaEltaraRow drSelfNegativeEltaraRow = dataSetSezione.ContoCorrenteBancaEltara.NewContoCorrenteBancaEltaraRow();

                // Each tuple gives one row, labelled with its second item and valued with its
                // third. The row is added only when that value is negative.
                if (dataThread.SelfNegativeValue.Count > 0)
                {
                    foreach (Tuple<String, String, decimal> item in dataThread.SelfNegativeValue)
                    {
                        drSelfNegativeEltaraRow = dataSetSezione.ContoCorrenteBancaEltara.NewContoCorrenteBancaEltaraRow();
                        drSelfNegativeEltaraRow.Descrizione = String.Format("Liquidità negativa {0}", item.Item2.ToString());
                        drSelfNegativeEltaraRow.ControValore = item.Item3;
                        if (drSelfNegativeEltaraRow.ControValore < 0)
                            dataSetSezione.ContoCorrenteBancaEltara.Rows.Add(drSelfNegativeEltaraRow);
                    }
                }

                DataSetS10.PartiteViaggiantiRow drPVRow = dataSetSezione.PartiteViaggianti.NewPartiteViaggiantiRow();
                drPVRow.Descrizione = Resource.PartiteViaggianti;
                drPVRow.ControValore = PartiteViaggianti;
                // The partite viaggianti row appears only when the combined value is positive.
                if (drPVRow.ControValore > 0)
                    dataSetSezione.PartiteViaggianti.Rows.Add(drPVRow);

                #endregion


                #region Controllo se devo comparire anche riga <TOTALE> in Tabella Sinistra...
                // The total is labelled plain "TOTALE" and the grand Totale table stays empty when
                // no extra item applies. That means no negative current account,
                // TotalSelfNegCurrentAccountValue not negative, no positive partite viaggianti and
                // no non-representable assets. The negative-liquidity rows are judged here by
                // TotalSelfNegCurrentAccountValue, not by the tuple list.
                if ((drCCeSaldoNegativoRow.ControValore >= 0) && (dataThread.TotalSelfNegCurrentAccountValue >= 0) && (drPVRow.ControValore <= 0) && PatrimonioNonRappresentabileLocalValue == 0)
                {
                    ShowTotale = false;
                    NomeTotale = "TOTALE";
                }
                #endregion

                #region Reperisco la riga di TOTALE...
                // This total row is added in every case, carrying the reconciled totale and a
                // fixed 100 percent.
                DataRow drTotal = dataSetSezione.MacroAssetTotale.NewRow();
                drTotal["Totale"] = NomeTotale;
                drTotal["Controvalore"] = totale;
                drTotal["Percentuale"] = 100.0;
                dataSetSezione.MacroAssetTotale.Rows.Add(drTotal);
                #endregion

                #region Provvedo a costruire anche il MacroAssetTotale...
                if (ShowTotale == true)
                {
                    DataSetS10.TotaleRow drMacroAssetTotaleRow = dataSetSezione.Totale.NewTotaleRow();
                    drMacroAssetTotaleRow.Descrizione = "TOTALE";
                    // Grand total trace: totale 1050, non-representable 200, current account -50,
                    // partite viaggianti 30 and self-negative total -20 give 1210. The current
                    // account counts only when negative. Partite viaggianti and
                    // TotalSelfNegCurrentAccountValue are added whatever their sign.
                    drMacroAssetTotaleRow.ControValore = totale + PatrimonioNonRappresentabileLocalValue;
                    if (drCCeSaldoNegativoRow.ControValore < 0)
                        drMacroAssetTotaleRow.ControValore += drCCeSaldoNegativoRow.ControValore;

                    drMacroAssetTotaleRow.ControValore += PartiteViaggianti;
                    drMacroAssetTotaleRow.ControValore += dataThread.TotalSelfNegCurrentAccountValue;
                    dataSetSezione.Totale.Rows.Add(drMacroAssetTotaleRow);
                }
                #endregion

                 decimal percTable = Decimal.Zero;
                DataSetS10.RisorsePercentualiRow drp = dataSetSezione.RisorsePercentuali.NewRisorsePercentualiRow();
                // This guards the division; the divisor stays zero when there were no source rows.
                if (Patrimoniobancaeltaractv == Decimal.Zero)
                    drp.ValorePercentuale = 0;
                else
                {
                    // Example: totale 1050 over 2100 gives 50, rounded to two decimals with
                    // banker's rounding.
                    percTable = (totale / Patrimoniobancaeltaractv) * 100;
                    drp.ValorePercentuale = System.Math.Round(percTable, 2, MidpointRounding.ToEven);
                }
                dataSetSezione.RisorsePercentuali.AddRisorsePercentualiRow(drp);

                FormatNum numbersFormat = new FormatNum();

                if (dtSource.Rows.Count != 0)
                    numbersFormat.NormalizePerc(dataSetSezione.MacroAssetClass, "Percentuale");

                //end formattazione

                dsr.DatiSezione = dataSetSezione;

                // A section whose reconciled total is zero reports Esito 0, even if it had rows.
                dsr.Esito = dtSource.Rows.Count;

                if (totale == 0)
                    dsr.Esito = 0;

                return dsr;
            }
        catch (Exception Ex)
        {
            throw Ex;
        }
    }
    #endregion
}
