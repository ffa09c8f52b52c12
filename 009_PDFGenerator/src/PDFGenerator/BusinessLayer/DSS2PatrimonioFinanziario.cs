/*
 * Builds the financial assets section by macro asset class: each query row becomes a
 * MacroAssetClass row with a value and weight rounded to two decimals and a colour looked up by
 * asset class id. After the loop, the gap between the weights and 100 goes to the heaviest row,
 * and the gap between the values and the expected represented total goes to the largest row. Side
 * rows for non-representable assets, in-transit items and a negative current account are added
 * only when relevant. These are followed by the represented total, a grand total when side rows
 * exist, and the share of total financial assets.
 */
using System;
using System.Collections.Generic;
using PDFGenerator.BusinessLayer.DataSection;
using System.Data;


namespace PDFGenerator.BusinessLayer
{
    public class DSS2PatrimonioFinanziario: IDataSection
	{
        public DataSectionResult getDataSection(List<PDFGenerator.BusinessLayer.SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
		{
			DataSectionResult Result = new DataSectionResult();
            decimal Total = 0;
			DataTable Finanziario = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
			DataSetS2 oDataSetS2 = new DataSetS2();
			// The lookup type is set once, and each row changes only Codice before calling
			// findRightColors.
			toBeFound.Tipo = "MacroAssetClass";
			oDataSetS2.MacroAssetClass.Columns["Controvalore"].Caption = "Controvalore <br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
			oDataSetS2.MacroAssetClass.Columns["Percentuale"].Caption = "Peso <br> (%)";

            decimal patrimonioFinanziarioCtv = 0;
            decimal partiteViaggianti = 0;
            decimal contoCorrente = 0;
            string banca = string.Empty;
            decimal restoPercentuale = 100;
            decimal percentualeMax = 0;
            DataRow rowPercentualeMax = null;
            // This is the expected represented value: the S6 total minus both in-transit amounts
            // and the non-representable part. Each row's value is subtracted from it, so what is
            // left after the loop is the residue. For example, 1000 - (100 + 50) - 50 = 800.
            decimal restoControvalore = dataThread.TotaleS6 - (dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento) - dataThread.PatrimonioNonRappresentabile;
            DataRow rowControvaloreMax = null;
            decimal controvaloreMax = 0;

            if (Finanziario.Rows.Count > 0)
            {
			    foreach (DataRow dr in Finanziario.Rows)
			    {
				    DataRow Row = oDataSetS2.MacroAssetClass.NewRow();
				    Row["Descrizione"] = dr["assetclassname"];

                    // The value is rounded to two decimals before it is stored, compared,
                    // subtracted and summed, so the residue holds exactly the rounding difference.
                    decimal ControValore = decimal.Round(Convert.ToDecimal(dr["Controvalore"]),2);
                    Row["Controvalore"] = ControValore.ToString();
                    // Strict greater-than keeps the first of equal maxima. If no value is above 0,
                    // rowControvaloreMax stays null and no value correction is made.
                    if (ControValore > controvaloreMax)
                    {
                        controvaloreMax = ControValore;
                        rowControvaloreMax = Row;
                    }
                    restoControvalore -= ControValore;

				    decimal Percentuale = decimal.Round(Convert.ToDecimal(dr["Percentuale"]), 2);
                    if (Percentuale > percentualeMax)
                    {
                        percentualeMax = Percentuale;
                        rowPercentualeMax = Row;
                    }
                    restoPercentuale -= Percentuale;
				    Row["Percentuale"] = Percentuale.ToString();

				    toBeFound.Codice = dr["AssetClassId"].ToString().Trim();

				    int index = DataSection.ClsFunzioniGeneriche.findRightColors(toBeFound);

				    Row["Red"] = DataSection.ClsFunzioniGeneriche.Colors [index].Red;
				    Row ["Green"] = DataSection.ClsFunzioniGeneriche.Colors [index].Green;
				    Row ["Blue"] = DataSection.ClsFunzioniGeneriche.Colors [index].Blue;

                    Total += ControValore;

				    oDataSetS2.MacroAssetClass.Rows.Add(Row);

                    // Each of these is captured once, from the first row or from dataThread. A
                    // value still zero or empty is read again on the next row.
                    if (patrimonioFinanziarioCtv == 0)
                        patrimonioFinanziarioCtv = (decimal)dr["patrimonioFinanziarioCTV"];
                    if (partiteViaggianti == 0)
                        partiteViaggianti = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
                    if (contoCorrente == 0)
                        contoCorrente = dataThread.ContoCorrente;
                    if (banca == string.Empty)
                        banca = (string)dr["banca"];
			    }

                // Two-decimal weights may not add up to 100, so the gap goes to the heaviest row.
                // For example, 33.33, 33.33 and 33.33 leave 0.01, and the first row becomes 33.34.
                if (restoPercentuale != 0 && rowPercentualeMax != null)
                {
                    decimal percentualeCorretta = Convert.ToDecimal(rowPercentualeMax["Percentuale"]);
                    percentualeCorretta += restoPercentuale;
                    rowPercentualeMax["Percentuale"] = percentualeCorretta.ToString();
                }

                if (restoControvalore != 0 && rowControvaloreMax != null)
                {
                    decimal controvaloreCorretto = Convert.ToDecimal(rowControvaloreMax["Controvalore"]);
                    controvaloreCorretto += restoControvalore;
                    rowControvaloreMax["Controvalore"] = controvaloreCorretto.ToString();
                    // The residue is also added to Total, so the represented total matches the
                    // corrected rows.
                    Total += restoControvalore;
                }

                bool stampaTotale = true;

                DataSetS2.PatrimonioNonRappresentabileRow RowPnr = oDataSetS2.PatrimonioNonRappresentabile.NewPatrimonioNonRappresentabileRow();
			    RowPnr.Descrizione = Resource.PatrimonioNonRappresentabile_label;
                decimal patrimonioNonRappresentabile = dataThread.PatrimonioNonRappresentabile;
                // A zero or negative amount adds no row and counts as 0 in the totals and in the
                // label choice below.
                if (patrimonioNonRappresentabile <= 0)
                {
                    RowPnr.ControValore = 0;
                    patrimonioNonRappresentabile = 0;
                }
                else
                {
                    RowPnr.ControValore = patrimonioNonRappresentabile;
                    oDataSetS2.PatrimonioNonRappresentabile.Rows.Add(RowPnr);
                }

                DataSetS2.PartiteViaggiantiRow RowPv = oDataSetS2.PartiteViaggianti.NewPartiteViaggiantiRow();
                RowPv.Descrizione = Resource.PartiteViaggianti;
                RowPv.ControValore = partiteViaggianti;
                // In-transit items get a row only when their sum is positive.
                if (RowPv.ControValore > 0)
                    oDataSetS2.PartiteViaggianti.Rows.Add(RowPv);

                DataSetS2.ContoCorrenteBancaEltaraRow RowCc = oDataSetS2.ContoCorrenteBancaEltara.NewContoCorrenteBancaEltaraRow();
                RowCc.Descrizione = "C/C a saldo negativo";
                RowCc.ControValore = contoCorrente;
                // The current account gets a row only when its balance is negative. That negative
                // value is later added to the grand total.
                if (RowCc.ControValore < 0)
                    oDataSetS2.ContoCorrenteBancaEltara.Rows.Add(RowCc);

                string descrizioneTotale = "TOTALE RAPPRESENTATO";
                // With no side rows, the represented total is the whole total. It is then labelled
                // TOTALE and the separate Totale row is skipped.
                if (RowCc.ControValore >= 0 && RowPv.ControValore <= 0 && patrimonioNonRappresentabile == 0)
                {
                    stampaTotale = false;
                    descrizioneTotale = "TOTALE";
                }

			    DataRow Total_part = oDataSetS2.MacroAssetTotale.NewRow();
			    Total_part["Totale"] = descrizioneTotale;
			    Total_part["Controvalore"] = Total;
			    Total_part["Percentuale"] = 100;
			    oDataSetS2.MacroAssetTotale.Rows.Add(Total_part);

                if (stampaTotale)
                {
			        DataSetS2.TotaleRow RowT = oDataSetS2.Totale.NewTotaleRow ();
			        RowT.Descrizione = "TOTALE";
			        // For example, Total 800, non-representable 50, in-transit 150 and current
			        // account -20 give 980.
			        RowT.ControValore = Total + patrimonioNonRappresentabile + partiteViaggianti;
                    if (RowCc.ControValore < 0)
                        RowT.ControValore += RowCc.ControValore;
			        oDataSetS2.Totale.Rows.Add (RowT);
                }

                decimal percentualeRisorse = 0;
                DataSetS2.RisorsePercentualiRow RowR = oDataSetS2.RisorsePercentuali.NewRisorsePercentualiRow();
                if (patrimonioFinanziarioCtv == 0)
                    RowR.ValorePercentuale = 0;
                else
                {
                    // Represented value as a share of patrimonioFinanziarioCTV, rounded to two
                    // decimals with banker's rounding. For example, 800 / 1000 gives 80.00. A zero
                    // CTV yields 0 without dividing.
                    percentualeRisorse = Total / patrimonioFinanziarioCtv * 100;
                    RowR.ValorePercentuale = Math.Round(percentualeRisorse, 2, MidpointRounding.ToEven);
                }
                oDataSetS2.RisorsePercentuali.AddRisorsePercentualiRow(RowR);

		        FormatNum oFormatN = new FormatNum();
			    // Runs after the weight residue has been moved into the heaviest row.
			    if (Finanziario.Rows.Count != 0)
				    oFormatN.NormalizePerc(oDataSetS2.MacroAssetClass, "Percentuale");
            }
			
			Result.DatiSezione = oDataSetS2;
			Result.Esito = Finanziario.Rows.Count;
            // A zero summed value reports Esito 0 even when the query returned rows.
            if (Total == 0)
                Result.Esito = 0;
			return Result;
		}

		public StructColor toBeFound = new StructColor();

	}
}
