/*
 * Builds the macro asset class section. Each query row becomes a MacroAssetClass row with a
 * 2-decimal amount, a 2-decimal weight and a palette colour. Rounding residues then go to the
 * largest rows, so the weights sum to 100 and the amounts reach TotaleS6 net of in-transit items
 * and non-representable patrimony. Optional rows follow for non-representable patrimony,
 * in-transit items and a negative current account, then a MacroAssetTotale row, and a grand Totale
 * row when any optional row exists. Last comes the asset total as a percentage of the financial
 * patrimony. With no query rows, Esito is 0 and only the captioned, empty dataset is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    public class DSS332FviCS80 : IDataSection
    {
        /// <summary>
        /// Colour lookup key shared by all rows. Tipo is fixed to MacroAssetClass, and Codice is
        /// set from each row's trimmed AssetClassId before findRightColors.
        /// </summary>
        public StructColor toBeFound = new StructColor();
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult result = new DataSectionResult();
            decimal totalAssetClassAmount = 0;

            DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            DataSetS332 dataSetS332 = new DataSetS332();
            toBeFound.Tipo = "MacroAssetClass";

            dataSetS332.MacroAssetClass.Columns["Controvalore"].Caption = "Controvalore <br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
            dataSetS332.MacroAssetClass.Columns["Percentuale"].Caption = "Peso <br> (%)";
            

            DataRow dataRow;
            decimal patrimonioFinanziario = 0;
            decimal partiteViaggiantiInveDisinve = 0;
            decimal contoCorrenteBF = 0;
            string banca = string.Empty;

            decimal totalPercent = 100;
            decimal highestAmount = 0;
            DataRow highestRow = null;
            // This is the target the rounded amounts must reach. Each row's rounded amount is
            // subtracted in the loop, leaving only the rounding residue.
            decimal restanteDelTotaleEltaraFinanziario = dataThread.TotaleS6 - (dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento) - dataThread.PatrimonioNonRappresentabile;
            DataRow highestPercRow = null;

            decimal highestPerc = 0;
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {                 

                    dataRow = dataSetS332.MacroAssetClass.NewRow();
                    dataRow["Descrizione"] = (row["assetclassname"]);
                    decimal cv = decimal.Round(Convert.ToDecimal(row["Controvalore"]), 2);
                    dataRow["Controvalore"] = cv.ToString();

                    // The strict comparison starts from 0, so it keeps the first of equal maxima
                    // and never selects a row whose amount is zero or negative. The weight search
                    // below works the same way.
                    if (cv > highestAmount)
                    {
                        highestAmount = cv;
                        highestRow = dataRow;
                    }
                    restanteDelTotaleEltaraFinanziario -= cv;

                    decimal percentuale = Convert.ToDecimal( row["Percentuale"]);
                    percentuale = decimal.Round(percentuale,2);

                    if (percentuale > highestPerc)
                    {
                        highestPerc = percentuale;
                        highestPercRow = dataRow;
                    }

                    totalPercent -= percentuale;
                    dataRow["Percentuale"] = percentuale.ToString();

                    toBeFound.Codice = (row["AssetClassId"].ToString()).Trim();
                    int idx = ClsFunzioniGeneriche.findRightColors(toBeFound);
                    dataRow["Red"] = ClsFunzioniGeneriche.Colors[idx].Red; dataRow["Green"] = ClsFunzioniGeneriche.Colors[idx].Green; dataRow["Blue"] = ClsFunzioniGeneriche.Colors[idx].Blue;

                    totalAssetClassAmount += cv;
                    dataSetS332.MacroAssetClass.Rows.Add(dataRow);
                    // Each of these values is captured only while it is still zero. The direct
                    // (decimal) unboxing needs patrimonioFinanziarioCTV to hold a decimal,
                    // otherwise it throws InvalidCastException.
                    if (patrimonioFinanziario == 0)
                        patrimonioFinanziario = (decimal)row["patrimonioFinanziarioCTV"];

                    if (partiteViaggiantiInveDisinve == 0)
                        partiteViaggiantiInveDisinve = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;


                    if (contoCorrenteBF == 0)
                        contoCorrenteBF = dataThread.ContoCorrente;


                    if (banca == string.Empty)
                        banca = (string)row["banca"];



                }

                // Example: three weights of 33.33 leave a totalPercent of 0.01, which is added to
                // the first of them, giving 33.34.
                if(totalPercent!=0 && highestPercRow != null)
                {
                    decimal tmp = Convert.ToDecimal(highestPercRow["Percentuale"]);
                    tmp += totalPercent;
                    highestPercRow["Percentuale"] = tmp.ToString();
                }


                // Example: TotaleS6 of 1000, in-transit items of 50 and non-representable
                // patrimony of 0 give a target of 950. Rounded amounts of 600.00 and 349.99 leave
                // 0.01, so the largest row becomes 600.01 and the total becomes 950.00.
                if (restanteDelTotaleEltaraFinanziario != 0 && highestRow != null )
                {
                    decimal tmp = Convert.ToDecimal(highestRow["Controvalore"]);
                    tmp +=restanteDelTotaleEltaraFinanziario;                
                    highestRow["Controvalore"] = tmp.ToString();
                    totalAssetClassAmount += restanteDelTotaleEltaraFinanziario;
                }
                #region NEW STRUCT
                bool isEnableTotalRepresentative = true;
                DataSetS332.PatrimonioNonRappresentabileRow patrimonioNonRappresentabile = dataSetS332.PatrimonioNonRappresentabile.NewPatrimonioNonRappresentabileRow();
                patrimonioNonRappresentabile.Descrizione = Resource.PatrimonioNonRappresentabile_label;
                decimal pnr = dataThread.PatrimonioNonRappresentabile;
                // A zero or negative value gets no row and counts as 0 in the totals.
                if (pnr <= 0)
                {
                    patrimonioNonRappresentabile.ControValore = 0;
                    pnr = 0;
                }
                else
                {
                    patrimonioNonRappresentabile.ControValore = pnr;
                    dataSetS332.PatrimonioNonRappresentabile.Rows.Add(patrimonioNonRappresentabile);
                }

                DataSetS332.PartiteViaggiantiRow partiteViaggianti = dataSetS332.PartiteViaggianti.NewPartiteViaggiantiRow();
                partiteViaggianti.Descrizione = Resource.PartiteViaggianti;
                partiteViaggianti.ControValore = partiteViaggiantiInveDisinve;
                // The in-transit row is shown only when positive, and the current account row only
                // when negative. The in-transit amount still enters the grand total whatever its
                // sign.
                if (partiteViaggianti.ControValore > 0)
                    dataSetS332.PartiteViaggianti.Rows.Add(partiteViaggianti);



                DataSetS332.ContoCorrenteBancaEltaraRow contoCorrenteBancaEltara = dataSetS332.ContoCorrenteBancaEltara.NewContoCorrenteBancaEltaraRow();
                contoCorrenteBancaEltara.Descrizione = "C/C a saldo negativo";
                contoCorrenteBancaEltara.ControValore = contoCorrenteBF;
                if (contoCorrenteBancaEltara.ControValore<0)
                dataSetS332.ContoCorrenteBancaEltara.Rows.Add(contoCorrenteBancaEltara);

                string t = "TOTALE RAPPRESENTATO";
                // When none of the three optional rows was added, the asset total is the whole
                // total. It is labelled TOTALE and no separate Totale row is produced.
                if (contoCorrenteBancaEltara.ControValore >= 0 && partiteViaggianti.ControValore <= 0 && pnr == 0)
                {
                    isEnableTotalRepresentative = false;
                    t = "TOTALE";
                }

                DataRow totaleText = dataSetS332.MacroAssetTotale.NewRow();
                totaleText["Totale"] = t;
                totaleText["Controvalore"] = totalAssetClassAmount;
                totaleText["Percentuale"] = 100.00;
                dataSetS332.MacroAssetTotale.Rows.Add(totaleText);

                if(isEnableTotalRepresentative)
                {
                    DataSetS332.TotaleRow tmp = dataSetS332.Totale.NewTotaleRow();
                    tmp.Descrizione = "TOTALE";
                    // The grand total adds the represented assets, the non-representable
                    // patrimony, the in-transit items and, only when it is negative, the current
                    // account. Example: 950 + 0 + 50 - 20 = 980.
                    tmp.ControValore = totalAssetClassAmount+ pnr+partiteViaggiantiInveDisinve;
                    if (contoCorrenteBancaEltara.ControValore < 0)
                        tmp.ControValore += contoCorrenteBancaEltara.ControValore;
                    dataSetS332.Totale.Rows.Add(tmp);

                }
                #endregion



                //patrimonio di valutazione (xml1--patrimonioFinanziario)
                decimal peso = 0;

                DataSetS332.RisorsePercentualiRow ds;
                ds = dataSetS332.RisorsePercentuali.NewRisorsePercentualiRow();
                if (dataThread.Patrimoniofinanziarioctv == 0)
                    ds.ValorePercentuale = 0;
                else
                {
                    // Weight of the represented assets on the first row's
                    // patrimonioFinanziarioCTV, as a percentage rounded to 2 decimals with
                    // banker's rounding. It is set to 0 instead when the thread's
                    // Patrimoniofinanziarioctv is zero.
                    peso = (totalAssetClassAmount / patrimonioFinanziario) * 100;
                    ds.ValorePercentuale = Math.Round(peso, 2, MidpointRounding.ToEven);
                }
                dataSetS332.RisorsePercentuali.AddRisorsePercentualiRow(ds);

                FormatNum temp = new FormatNum();
                // Normalisation runs after the weight residue has been added to the largest row.
                if (dt.Rows.Count != 0)
                    temp.NormalizePerc(dataSetS332.MacroAssetClass, "Percentuale");
            }

            result.DatiSezione = dataSetS332;
            result.Esito = dt.Rows.Count;

            return result;
        }
    }
}
