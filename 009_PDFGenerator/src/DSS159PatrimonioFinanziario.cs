/*
 * Builds the financial-patrimony section from macro asset class rows. Each row gets its value, a
 * percentage rounded to two places and RGB colours picked by ClsFunzioniGeneriche.findRightColors.
 * The rounding leftover of the percentages goes to the row with the largest percentage, and the
 * part of dataThread.TotaleS57 the rows don't cover goes to the row with the largest value. Side
 * tables then take the non-representable amount, a negative current account, negative self lines
 * and in-transit items from dataThread. A macro total, an optional overall total and the total as
 * a percentage of a dataThread patrimony figure follow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PDFGenerator;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;

public class DSS159PatrimonioFinanziario:IDataSection
{
    /// <summary>
    /// The field lives on the instance: Tipo is set once per call and Codice per row, just before
    /// the colour lookup reads both.
    /// </summary>
    public StructColor toBeFound = new StructColor();
    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
    {
        try
        {
            DataSectionResult dataSection = new DataSectionResult();
            decimal totalePatrimonioND = 0;
            DataTable ds = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);


            DataSetS159 dsResult = new DataSetS159();
            this.toBeFound.Tipo = "MacroAssetClass";
            dsResult.MacroAssetClass.Columns["Controvalore"].Caption = "Controvalore <br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
            dsResult.MacroAssetClass.Columns["Percentuale"].Caption = "Peso <br> (%)";
  
            decimal patrimonioGalvonexInvest = 0;
            decimal patrimonioContoCorrente = 0;
            string banca = string.Empty;

            decimal patrimonioViaggianti = 0;
            // Starts from TotaleS57, minus ContoCorrente when that is negative, so a -500 account
            // raises the figure by 500. Each row's value is then subtracted. Example: TotaleS57
            // 10000 and ContoCorrente -500 give 10500; rows of 6000 and 4000 leave 500 uncovered.
            decimal patrimonioNonRappresentabile = dataThread.TotaleS57;
            if (dataThread.ContoCorrente < 0)
                patrimonioNonRappresentabile -= dataThread.ContoCorrente;
            // Ridistribuzione patrimonio non rappresentabile
            DataRow dsRowMaxValue =null;
            decimal maxValue = 0;
            DataRow dsRowMaxPerc = null;
            decimal maxPerc = 0;

            decimal percentualeResiduo = 100;

            DataRow newRow;
            foreach (DataRow dr in ds.Rows)
            {
                newRow = dsResult.MacroAssetClass.NewRow();
                newRow["Descrizione"] = dr["assetclassname"];
                decimal controvalore = Convert.ToDecimal(dr["Controvalore"]);
                newRow["Controvalore"] = controvalore.ToString();
                
                // The strict comparison keeps the first row on ties. Because the maximum starts at
                // 0, a row with no positive value never becomes the target; the percentage maximum
                // below works the same way.
                if (controvalore > maxValue)
                {
                    maxValue = controvalore;
                    dsRowMaxValue = newRow;
                }
                    

                patrimonioNonRappresentabile -= controvalore;

                //percentuale
                decimal percentuale = Convert.ToDecimal(dr["Percentuale"]);
                //arrotondamento
                percentuale = decimal.Round(percentuale, 2);
                newRow["Percentuale"] = percentuale.ToString();
                if (percentuale > maxPerc)
                {
                    maxPerc = percentuale;
                    dsRowMaxPerc = newRow;
                }
                // percentualeResiduo ends as 100 minus the sum of the rounded percentages. For
                // example, three rows of 33.33 leave 0.01.
                percentualeResiduo -= percentuale;

                // These dataThread values are read inside the loop, and only while the local is
                // still zero. When ds has no rows they stay zero, which later suppresses the conto
                // corrente and in-transit rows and zeroes the percentage.
                if(patrimonioGalvonexInvest==0)
                    patrimonioGalvonexInvest = dataThread.Patrimoniobancaeltaractv;
                this.toBeFound.Codice = dr["AssetClassId"].ToString();

                if (patrimonioContoCorrente == 0)
                    patrimonioContoCorrente = dataThread.ContoCorrente;
                // banca takes the first row's value, and the cast expects that column to be a
                // string.
                if (banca == string.Empty)
                    banca = (string)(dr["banca"]);

                if (patrimonioViaggianti == 0)
                    patrimonioViaggianti = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;

                // The colour index depends on Tipo "MacroAssetClass" and the row's AssetClassId,
                // both set on toBeFound before this call.
                int index = ClsFunzioniGeneriche.findRightColors(toBeFound);
                newRow["Red"] = ClsFunzioniGeneriche.Colors[index].Red;
                newRow["Green"] = ClsFunzioniGeneriche.Colors[index].Green;
                newRow["Blue"] = ClsFunzioniGeneriche.Colors[index].Blue;
                // The sum of raw values plus the leftover added next equals TotaleS57 plus the
                // size of any negative account, 10500 in the example above, whatever the row
                // values are.
                totalePatrimonioND += (decimal)(dr["Controvalore"]);
                dsResult.MacroAssetClass.Rows.Add(newRow);
            }
            totalePatrimonioND += patrimonioNonRappresentabile;

            // The rounding residual is added to the largest percentage, so 33.33 becomes 33.34 and
            // the shown percentages sum to 100.
            if (percentualeResiduo != 0 && dsRowMaxPerc != null)
            {
                decimal tmpPerc = Convert.ToDecimal(dsRowMaxPerc["Percentuale"]);
                tmpPerc += percentualeResiduo;
                dsRowMaxPerc["Percentuale"] = tmpPerc.ToString();
            }
            // The uncovered amount goes onto the largest value row, so the listed values sum to
            // totalePatrimonioND.
            if (patrimonioNonRappresentabile != 0 && dsRowMaxValue != null)
            {
                decimal tmpValore=Convert.ToDecimal(dsRowMaxValue["Controvalore"]);
                tmpValore += patrimonioNonRappresentabile;
                dsRowMaxValue["Controvalore"] = tmpValore.ToString();
            }

                #region PatrimonioNonRappresentabile
                DataSetS159.PatrimonioNonRappresentabileRow rowPatrimonioNonRappresentabile = dsResult.PatrimonioNonRappresentabile.NewPatrimonioNonRappresentabileRow();
                rowPatrimonioNonRappresentabile.Descrizione = Resource.PatrimonioNonRappresentabile_label;
                // From here the variable holds dataThread.PatrimonioNonRappresentabile, not the
                // loop leftover. A value of zero or below is clamped to zero and adds no row.
                patrimonioNonRappresentabile = dataThread.PatrimonioNonRappresentabile;
                if (patrimonioNonRappresentabile <= decimal.Zero)
                {
                    rowPatrimonioNonRappresentabile.ControValore = decimal.Zero;
                    patrimonioNonRappresentabile = decimal.Zero;
                }
                else
                {
                    rowPatrimonioNonRappresentabile.ControValore = patrimonioNonRappresentabile;
                    dsResult.PatrimonioNonRappresentabile.Rows.Add(rowPatrimonioNonRappresentabile);
                }

                
                // Conto corrente a saldo negativo
                DataSetS159.ContoCorrenteBancaEltaraRow rowContoCorrente = dsResult.ContoCorrenteBancaEltara.NewContoCorrenteBancaEltaraRow();
                rowContoCorrente.Descrizione = "C/C a saldo negativo";
                rowContoCorrente.ControValore = patrimonioContoCorrente;
                // The row is added only for a negative balance, but the row object is still read
                // later for the total label and the overall total.
                if(rowContoCorrente.ControValore < decimal.Zero)
                    dsResult.ContoCorrenteBancaEltara.Rows.Add(rowContoCorrente);

                if (dataThread.SelfNegativeValue != null)
                {
                    DataSetS159.LineaSelfRow rowLineaSelf;
                    foreach (Tuple<string, string, decimal> negativeSelf in dataThread.SelfNegativeValue)
                    {
                        rowLineaSelf = dsResult.LineaSelf.NewLineaSelfRow();
                        // Each negative self entry adds one row valued at Item3, and its label is
                        // one of two texts chosen by Item1.
                        rowLineaSelf.Descrizione = negativeSelf.Item1.Equals("XY") ? "Liquidità negativa \"Linee GP Eligo\"" : "Liquidità negativa \"IL MF - Liquidita\"";
                        rowLineaSelf.ControValore = negativeSelf.Item3;
                        dsResult.LineaSelf.Rows.Add(rowLineaSelf);
                    }

                }
                // Partite viaggianti
                DataSetS159.PartiteViaggiantiRow rowPartiteViaggianti = dsResult.PartiteViaggianti.NewPartiteViaggiantiRow();
                rowPartiteViaggianti.Descrizione = Resource.PartiteViaggianti;
                rowPartiteViaggianti.ControValore = patrimonioViaggianti;
                // The in-transit row appears only when the combined investment and disinvestment
                // amounts are positive.
                if (rowPartiteViaggianti.ControValore > decimal.Zero)
                    dsResult.PartiteViaggianti.Rows.Add(rowPartiteViaggianti);


                
                #endregion

                #region MacroAssetTotale

                bool flg = true;
               
                string totale = "TOTALE RAPPRESENTATO";
                
                // When nothing lies outside the rows (no negative account, no positive in-transit
                // amount, zero non-representable amount and zero self total), the macro total is
                // labelled "TOTALE" and no overall Totale row follows. Otherwise it reads "TOTALE
                // RAPPRESENTATO" and the overall row is added.
                if (rowContoCorrente.ControValore >= decimal.Zero && rowPartiteViaggianti.ControValore <= decimal.Zero && patrimonioNonRappresentabile == decimal.Zero
                    && dataThread.TotalSelfNegCurrentAccountValue==0)
                {
                    flg = false;
                    totale = "TOTALE";
                }

                    DataRow newRowMacroAssetTotale = dsResult.MacroAssetTotale.NewRow();
                newRowMacroAssetTotale["Totale"] = totale;
                newRowMacroAssetTotale["Controvalore"] = totalePatrimonioND;
                // The macro total's percentage is fixed at 100, in line with the residual
                // adjustment above.
                newRowMacroAssetTotale["Percentuale"] = 100.00;
                dsResult.MacroAssetTotale.Rows.Add(newRowMacroAssetTotale);

                #endregion

                #region Totale

                if (flg)
                {
                    DataSetS159.TotaleRow newRowTotale = dsResult.Totale.NewTotaleRow();
                    // The label depends only on whether Rete equals "S", ignoring case.
                    if (dataThread.Rete.ToUpper() == "S")
                        newRowTotale.Descrizione = "Patrimonio Galvonex Invest";
                    else
                        newRowTotale.Descrizione = "Patrimonio Eltara";
                    // The overall total is the macro total plus the non-representable amount, the
                    // negative account, the self total and the in-transit amount. Example: 10500 +
                    // 0 - 500 + 0 + 200 gives 10200.
                    newRowTotale.ControValore = totalePatrimonioND + patrimonioNonRappresentabile;
                    if (rowContoCorrente.ControValore < 0)
                        newRowTotale.ControValore += rowContoCorrente.ControValore;
                    //Aggiungo la linea Self negativa
                    newRowTotale.ControValore += dataThread.TotalSelfNegCurrentAccountValue;
                    //Aggiungo le partite viaggianti
                    newRowTotale.ControValore += patrimonioViaggianti;

                    dsResult.Totale.Rows.Add(newRowTotale);
                }

                #endregion

                #region RisorsePercentuali

                decimal patrimonioPercentuale = 0;

                DataSetS159.RisorsePercentualiRow newRowRisorsePercentuali = dsResult.RisorsePercentuali.NewRisorsePercentualiRow();
                // A zero divisor gives 0%. Otherwise the macro total is divided by the figure,
                // times 100, and rounded to two places with midpoints going to the even digit:
                // 10500 / 20000 gives 52.50, and 52.125 would give 52.12.
                if (patrimonioGalvonexInvest == 0)
                    newRowRisorsePercentuali.ValorePercentuale = 0;
                else
                {
                    patrimonioPercentuale = (totalePatrimonioND / patrimonioGalvonexInvest) * 100;
                    newRowRisorsePercentuali.ValorePercentuale = Math.Round(patrimonioPercentuale, 2, MidpointRounding.ToEven);
                }

                dsResult.RisorsePercentuali.AddRisorsePercentualiRow(newRowRisorsePercentuali);

                
                #endregion

                FormatNum formatNum = new FormatNum();
                // NormalizePerc runs on the percentage column only when the query returned rows.
                if (ds.Rows.Count != 0)
                    formatNum.NormalizePerc(dsResult.MacroAssetClass, "Percentuale");
            dataSection.DatiSezione = dsResult;
            dataSection.Esito = ds.Rows.Count;
            // Esito is normally the source row count, but a zero macro total reports zero even
            // when rows exist.
            if (totalePatrimonioND == 0)
                dataSection.Esito = 0;
            return dataSection;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
}
