/*
 * Builds the macro asset class section against the third-party asset total in
 * dataThread.Patrimonioterzictv: each row gets a rounded value, the query weight and a colour. A
 * small rounding residue against that total is moved into the largest row. Any remaining positive
 * gap becomes a non-representable row plus a grand total row, and the label of the represented
 * total depends on whether that gap exists. Esito is the query row count.
 */
using System;
using System.Collections.Generic;
using PDFGenerator.BusinessLayer.DataSection;
using System.Data;


namespace PDFGenerator.BusinessLayer
{
	public class DSS32PatrimonioFinanziario: IDataSection
	{
		public DataSectionResult getDataSection(List<PDFGenerator.BusinessLayer.SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
		{
			DataSectionResult Result = new DataSectionResult();
			decimal Total = 0;
			DataTable Finanziario = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
			DataSetS32 oDataSetS32 = new DataSetS32();
			toBeFound.Tipo = "MacroAssetClass";
			oDataSetS32.MacroAssetClass.Columns["Controvalore"].Caption = "Controvalore <br> € &nbsp; &nbsp; &nbsp; &nbsp;";
			oDataSetS32.MacroAssetClass.Columns["Percentuale"].Caption = "Peso <br> (%)";

			// The total is rounded to two decimals so it is comparable with the rounded row
			// values. patrimonioFinanziario starts from it and loses each row value, leaving the
			// residue.
			decimal patrimonioFinanziarioTotal = Convert.ToDecimal(dataThread.Patrimonioterzictv);
			patrimonioFinanziarioTotal = decimal.Round(patrimonioFinanziarioTotal, 2);
			decimal patrimonioFinanziario = patrimonioFinanziarioTotal;
			DataRow rowControvaloreMax = null;
			decimal controvaloreMax = 0;

			foreach (DataRow dr in Finanziario.Rows)
			{
				DataRow Row = oDataSetS32.MacroAssetClass.NewRow();
				Row["Descrizione"] = dr["assetclassname"];

				decimal ControValore = Convert.ToDecimal(dr["Controvalore"]);
				ControValore = decimal.Round(ControValore, 2);
				if (ControValore > controvaloreMax)
				{
					controvaloreMax = ControValore;
					rowControvaloreMax = Row;
				}
				patrimonioFinanziario -= ControValore;

				Row["Controvalore"] = ControValore.ToString();
				// The weight is copied as the query returns it, and no residue correction is
				// applied to weights here.
				Row["Percentuale"] = dr["Percentuale"];

				if (patrimonioFinanziarioTotal == 0)
					patrimonioFinanziarioTotal = dataThread.Patrimonioterzictv;


				toBeFound.Codice = dr["AssetClassId"].ToString().Trim();

				int index = DataSection.ClsFunzioniGeneriche.findRightColors(toBeFound);

				Row["Red"] = DataSection.ClsFunzioniGeneriche.Colors [index].Red;
				Row ["Green"] = DataSection.ClsFunzioniGeneriche.Colors [index].Green;
				Row ["Blue"] = DataSection.ClsFunzioniGeneriche.Colors [index].Blue;

				Total += ControValore;

				oDataSetS32.MacroAssetClass.Rows.Add(Row);
			}

			// Example: total 1000.00 with rows 600.00 and 399.99 leaves 0.01. That is added to the
			// 600.00 row and to Total, which becomes 1000.00.
			// Only a rounding residue (at most half a cent per rounded value) is balanced here.
			if (patrimonioFinanziario != 0 && rowControvaloreMax != null
				&& Math.Abs(patrimonioFinanziario) <= 0.005m * (Finanziario.Rows.Count + 1))
			{
				decimal controvaloreCorretto = Convert.ToDecimal(rowControvaloreMax["Controvalore"]);
				controvaloreCorretto += patrimonioFinanziario;
				Total += patrimonioFinanziario;
				rowControvaloreMax["Controvalore"] = controvaloreCorretto.ToString();
			}

			DataSetS32.PatrimonioNonRappresentabileRow RowPnr = oDataSetS32.PatrimonioNonRappresentabile.NewPatrimonioNonRappresentabileRow();
			RowPnr.Descrizione = Resource.PatrimonioNonRappresentabile_label;
			// For example, a total of 1000 with rows summing to 900 gives 100 non-representable.
			// Rows summing above the total give 0 and no row.
			decimal patrimonioNonRappresentabile = patrimonioFinanziarioTotal - Total;
			if (patrimonioNonRappresentabile <= 0)
			{
				RowPnr.ControValore = 0;
				patrimonioNonRappresentabile = 0;
			}
			else
			{
				RowPnr.ControValore = patrimonioNonRappresentabile;
				oDataSetS32.PatrimonioNonRappresentabile.Rows.Add(RowPnr);
			}

			// A grand total row exists only alongside a non-representable part. For example, 900 +
			// 100 gives 1000.
			if (patrimonioNonRappresentabile != 0)
			{
				DataSetS32.TotaleRow RowT = oDataSetS32.Totale.NewTotaleRow ();
				RowT.Descrizione = "TOTALE";
				RowT.ControValore = Total + RowPnr.ControValore;
				oDataSetS32.Totale.Rows.Add (RowT);
			}

			DataRow Total_part = oDataSetS32.MacroAssetTotale.NewRow();
			// The label says "represented" only when part of the assets is outside the rows.
			if (RowPnr.ControValore > 0)
				Total_part["Totale"] = "TOTALE RAPPRESENTATO";
			else
				Total_part["Totale"] = "TOTALE ";

			Total_part["Controvalore"] = Total;
			Total_part["Percentuale"] = 100;
			oDataSetS32.MacroAssetTotale.Rows.Add(Total_part);

			FormatNum oFormatN = new FormatNum();
			// Percentages are normalized only when there is at least one row.
			if (Finanziario.Rows.Count != 0)
				oFormatN.NormalizePerc(oDataSetS32.MacroAssetClass, "Percentuale");
			Result.DatiSezione = oDataSetS32;
			Result.Esito = Finanziario.Rows.Count;
			return Result;
		}

		public StructColor toBeFound = new StructColor();

	}
}
