/*
 * Builds the asset-class allocation in DataSetS148 from the section query and from totals carried
 * on the DataThread. Each asset class row gets a colour looked up by its id. The countervalue gap
 * to the thread total, and the percentage gap to 100, are each put into the row that is largest on
 * that measure. Extra lines follow for non-representable assets, negative account balances and
 * in-transit items, each shown only when it applies. From these it builds a represented total, an
 * optional grand total, and the share of the bank's assets the section covers.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace PDFGenerator.BusinessLayer.DataSection
{
    class DSS148DistribuzioneAssetClass : IDataSection
    {
        /// <summary>
        /// The same instance is reused for every row; Tipo and Codice must both be set before
        /// findRightColors is called.
        /// </summary>
        private StructColor toBeFound = new StructColor();
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, String querySql, DataThread dataThread)
        {
            try
            {
                DataSectionResult result = new DataSectionResult();

                decimal CVAssetClassLorda = 0;

                DataTable dataSeda = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                DataSetS148 DS = new DataSetS148();
                toBeFound.Tipo = "AssetClass";
                DS.MacroAssetClass.Columns["Descrizione"].Caption = "Asset class";
                DS.MacroAssetClass.Columns["Controvalore"].Caption = "Controvalore <br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
                DS.MacroAssetClass.Columns["Percentuale"].Caption = "Peso <br> (%)";
                DataRow dr;
                decimal patrimonioEltaraBanca = 0, contoCorrente = 0;
                string banca = string.Empty;
                // reale starts at the thread total and has each class countervalue subtracted from
                // it. A negative current account is subtracted here too, which adds its magnitude
                // to the target.
                decimal CVPartiteViaggianti = 0, reale = dataThread.TotaleS57;
                // Example: TotaleS57 1000 and ContoCorrente -50 give a target of 1050.
                if (dataThread.ContoCorrente < 0)
                    reale -= dataThread.ContoCorrente;
                DataRow drRiga = null;
                // Only a row with a countervalue above zero can become drRiga. If none does, the
                // leftover in reale is not placed in any row.
                decimal totaleMax = 0;//imposto il famosissimo massimo dove mettere il resto dei fondi e valori irrisori
                DataRow drRiga2 = null;
                decimal percentualeMax = 0;//imposto il famosissimo massimo dove mettere il resto dei fondi e valori irrisori
                decimal ttotale = 100;
                foreach (DataRow row in dataSeda.Rows)
                {
                    dr = DS.MacroAssetClass.NewRow();
                    dr["Descrizione"] = row["assetclassname"];

                    decimal conValore = Convert.ToDecimal(row["Controvalore"]);
                    dr["Controvalore"] = conValore.ToString();
                    // The strict comparison keeps the first of several equal maximums.
                    if (conValore > totaleMax)//Se il fondo è piu' grande del max, allora setto il max a quel fondo
                    {
                        totaleMax = conValore;
                        drRiga = dr;
                    }
                    reale -= conValore;

                    decimal conPerc = Convert.ToDecimal(row["Percentuale"]);
                    // decimal.Round with no mode rounds midpoints to even, so 12.345 becomes
                    // 12.34. The other sections round midpoints away from zero.
                    conPerc = decimal.Round(conPerc, 2);
                    dr["Percentuale"] = conPerc.ToString();
                    if (conPerc > percentualeMax)//Se il fondo è piu' grande del max, allora setto il max a quel fondo
                    {
                        percentualeMax = conPerc;
                        drRiga2 = dr;
                    }
                    // ttotale ends as 100 minus the sum of the rounded percentages, and it goes to
                    // the row with the largest percentage.
                    ttotale -= conPerc;

                    // These values are read from the thread on the first row whose current value
                    // is still zero or empty. When the query returns no rows they all stay zero,
                    // which later sets the percentage to 0.
                    if (patrimonioEltaraBanca == 0)
                        patrimonioEltaraBanca = dataThread.Patrimoniobancaeltaractv;
                    toBeFound.Codice = row["AssetClassId"].ToString();
                    if (contoCorrente == 0)
                        contoCorrente = dataThread.ContoCorrente;
                    if (banca == string.Empty)
                        banca = (string)row["banca"];
                    if (CVPartiteViaggianti == 0)
                        CVPartiteViaggianti = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
                    // The colour index is found from the asset-class type and id set on the shared
                    // StructColor.
                    int indice = ClsFunzioniGeneriche.findRightColors(toBeFound);
                    dr["Red"] = ClsFunzioniGeneriche.Colors[indice].Red;
                    dr["Green"] = ClsFunzioniGeneriche.Colors[indice].Green;
                    dr["Blue"] = ClsFunzioniGeneriche.Colors[indice].Blue;
                    // CVAssetClassLorda collects the raw countervalues; reale is added after the
                    // loop.
                    CVAssetClassLorda += (decimal)row["Controvalore"];
                    DS.MacroAssetClass.Rows.Add(dr);
                }

                // Once reale is added, the total equals the target from above (1050 in the
                // example), whatever the rows summed to.
                CVAssetClassLorda += reale;
                //ora aggiorno il fondo più grande con la liquidità
                if (reale != 0 && drRiga != null)
                {
                    // The largest class takes the leftover, so the listed rows add up to the same
                    // total.
                    decimal ttotal = Convert.ToDecimal(drRiga["Controvalore"]);
                    ttotal += reale;
                    drRiga["Controvalore"] = ttotal.ToString();
                }

                //ora aggiorno il fondo con la percentuale più grande con il resto
                if (ttotale != 0 && drRiga2 != null)
                {
                    // The remainder of rounding is applied before NormalizePerc runs below.
                    decimal perc = Convert.ToDecimal(drRiga2["Percentuale"]);
                    perc += ttotale;
                    drRiga2["Percentuale"] = perc.ToString();
                }

                DataSetS148.PatrimonioNonRappresentabileRow drPatNonRap = DS.PatrimonioNonRappresentabile.NewPatrimonioNonRappresentabileRow();
                drPatNonRap.Descrizione = Resource.PatrimonioNonRappresentabile_label;
                decimal patrim = dataThread.PatrimonioNonRappresentabile;
                // A non-positive value is not listed, and it is treated as zero in the grand
                // total.
                if (patrim <= 0)
                {
                    drPatNonRap.ControValore = 0;
                    patrim = 0;
                }
                else
                {
                    drPatNonRap.ControValore = patrim;
                    DS.PatrimonioNonRappresentabile.Rows.Add(drPatNonRap);
                }

                DataSetS148.ContoCorrenteBancaEltaraRow drContoCorr = DS.ContoCorrenteBancaEltara.NewContoCorrenteBancaEltaraRow();
                drContoCorr.Descrizione = "C/C a saldo negativo";
                drContoCorr.ControValore = contoCorrente;
                // Only a negative balance is shown; a zero or positive balance still leaves the
                // row object in use for the checks below.
                if (drContoCorr.ControValore < 0)
                    DS.ContoCorrenteBancaEltara.Rows.Add(drContoCorr);

                DataSetS148.ContoCorrenteBancaEltaraRow drContoCorr1 = DS.ContoCorrenteBancaEltara.NewContoCorrenteBancaEltaraRow();
                drContoCorr1.Descrizione = "Liquidità negativa \"Linee GP Eligo\"";
                drContoCorr1.ControValore = dataThread.TotalSelfNegCurrentAccountValue;
                if (dataThread.TotalSelfNegCurrentAccountValue < 0)
                    DS.ContoCorrenteBancaEltara.Rows.Add(drContoCorr1);

                DataSetS148.PartiteViaggiantiRow drPartiteViaggianti = DS.PartiteViaggianti.NewPartiteViaggiantiRow();
                drPartiteViaggianti.Descrizione = Resource.PartiteViaggianti;
                drPartiteViaggianti.ControValore = CVPartiteViaggianti;
                // In-transit items are listed only when positive. CVPartiteViaggianti is still
                // added to the grand total whatever its sign.
                if (drPartiteViaggianti.ControValore > 0)
                    DS.PartiteViaggianti.Rows.Add(drPartiteViaggianti);

                bool aggiungiTotale = true;
                string totaleAsset = "TOTALE RAPPRESENTATO";
                // If no extra line would appear, the asset total is the only total and is labelled
                // "TOTALE"; otherwise it is "TOTALE RAPPRESENTATO" and a grand total follows.
                if (drContoCorr.ControValore >= 0 && drPartiteViaggianti.ControValore <= 0 && drContoCorr1.ControValore >= 0 && patrim == 0)
                {
                    aggiungiTotale = false;
                    totaleAsset = "TOTALE";
                }
                DataRow drTotale = DS.MacroAssetTotale.NewRow();
                drTotale["Totale"] = totaleAsset;
                drTotale["Controvalore"] = CVAssetClassLorda;
                drTotale["Percentuale"] = 100.0;
                DS.MacroAssetTotale.Rows.Add(drTotale);

                if (aggiungiTotale)
                {
                    DataSetS148.TotaleRow drTotaleTotale = DS.Totale.NewTotaleRow();
                    drTotaleTotale.Descrizione = "TOTALE";
                    // Example: 1050 represented, 30 non-representable, balances of -20 and -10,
                    // and 5 in transit give 1055.
                    drTotaleTotale.ControValore = CVAssetClassLorda + patrim;
                    if (drContoCorr.ControValore < 0)
                        drTotaleTotale.ControValore += drContoCorr.ControValore;
                    if (drContoCorr1.ControValore < 0)
                        drTotaleTotale.ControValore += drContoCorr1.ControValore;
                    drTotaleTotale.ControValore += CVPartiteViaggianti;
                    DS.Totale.Rows.Add(drTotaleTotale);
                }

                //VALORE PERCENTUALE
                decimal valore = 0;
                DataSetS148.RisorsePercentualiRow drRP = DS.RisorsePercentuali.NewRisorsePercentualiRow();
                if (patrimonioEltaraBanca == 0)
                    drRP.ValorePercentuale = 0;
                else
                {
                    // Example: 1050 over a bank total of 4200 gives 25.00.
                    valore = CVAssetClassLorda / patrimonioEltaraBanca * 100;
                    drRP.ValorePercentuale = Math.Round(valore, 2, MidpointRounding.ToEven);
                }
                DS.RisorsePercentuali.AddRisorsePercentualiRow(drRP);


                FormatNum fn = new FormatNum();
                // Normalisation is skipped when the table is empty.
                if(dataSeda.Rows.Count != 0)
                    fn.NormalizePerc(DS.MacroAssetClass, "Percentuale");
                result.DatiSezione = DS;
                result.Esito = dataSeda.Rows.Count;

                // The section is hidden when the represented countervalue is zero, even if rows
                // exist.
                if (CVAssetClassLorda == 0)
                    result.Esito = 0;

                return result;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
    }
}
