/*
 * Builds the financial assets section by intermediary: each query row becomes an Intermediario row
 * with its value and weight rounded to two decimals and a colour. The gap between the weights and
 * 100 goes to the heaviest row. A single total row with the summed value and 100 percent follows.
 * Esito is the query row count.
 */
using System;
using System.Collections.Generic;
using PDFGenerator.BusinessLayer.DataSection;
using System.Data;


namespace PDFGenerator.BusinessLayer
{
	public class DSS31PatrimonioFinanziario: IDataSection
	{
		public DataSectionResult getDataSection(List<PDFGenerator.BusinessLayer.SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
		{
			DataSectionResult Result = new DataSectionResult();
			decimal Total = 0;
			DataTable Finanziario = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
			DataSetS31 oDataSetS31 = new DataSetS31();
			toBeFound.Tipo = "Intermediario";
			oDataSetS31.Intermediario.Columns["Controvalore"].Caption = "Controvalore <br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
			oDataSetS31.Intermediario.Columns["Percentuale"].Caption = "Peso <br> (%)";

			int counter = 1;
			decimal restoPercentuale = 100;
			DataRow rowPercentualeMax = null;
			decimal percentualeMax = 0;
			foreach (DataRow dr in Finanziario.Rows)
			{
				DataRow Row = oDataSetS31.Intermediario.NewRow();
				Row["Descrizione"] = dr["Intermediario"];

				decimal ControValore = decimal.Round(Convert.ToDecimal(dr["Controvalore"]), 2);
				Row["Controvalore"] = ControValore.ToString();

				decimal Percentuale = decimal.Round(Convert.ToDecimal(dr["Percentuale"]), 2);
				Row["Percentuale"] = Percentuale;
				if (Percentuale > percentualeMax)
				{
					rowPercentualeMax = Row;
					percentualeMax = Percentuale;
				}
				restoPercentuale -= Percentuale;

				// The colour lookup key is the intermediary name itself, untrimmed, under the
				// Intermediario type.
				toBeFound.Codice = dr["Intermediario"].ToString();

				int index = DataSection.ClsFunzioniGeneriche.findRightColors(toBeFound);

				// When the lookup gives index 0, the row falls back to counter. Counter runs 1, 3,
				// 5, … so successive rows take every other palette entry.
				if (index == 0)
					index = counter;

				Row["Red"] = DataSection.ClsFunzioniGeneriche.Colors [index].Red;
				Row ["Green"] = DataSection.ClsFunzioniGeneriche.Colors [index].Green;
				Row ["Blue"] = DataSection.ClsFunzioniGeneriche.Colors [index].Blue;

				Total += ControValore;

				oDataSetS31.Intermediario.Rows.Add(Row);

				counter += 2;
			}

			// For example, weights 50.00 and 49.99 leave 0.01, which turns the first row into
			// 50.01.
			if (restoPercentuale != 0 && rowPercentualeMax != null)
			{
				decimal percentualeCorretta = Convert.ToDecimal(rowPercentualeMax["Percentuale"]) + restoPercentuale;
				rowPercentualeMax["Percentuale"] = percentualeCorretta.ToString();
			}

			DataRow Total_part = oDataSetS31.IntermediarioTotale.NewRow();
			Total_part["Totale"] = "TOTALE";
			Total_part["Controvalore"] = Total;
			Total_part["Percentuale"] = 100;
			oDataSetS31.IntermediarioTotale.Rows.Add(Total_part);


			FormatNum oFormatN = new FormatNum();
			if (Finanziario.Rows.Count != 0)
				oFormatN.NormalizePerc(oDataSetS31.Intermediario, "Percentuale");
			Result.DatiSezione = oDataSetS31;
			Result.Esito = Finanziario.Rows.Count;
			return Result;
		}

		public StructColor toBeFound = new StructColor();

	}
}
