/*
 * Builds the real estate section by turning each query row into a Patrimonio row of DataSetS26
 * with description, type, place, rent received and value. When data exists, a single
 * TotalePatrimonio row takes its totals from the first query row. Column captions get HTML line
 * breaks and a euro sign for the rendered header. Esito ends up as the number of property rows.
 */
using System.Collections.Generic;
using PDFGenerator.BusinessLayer.DataSection;
using System.Data;


namespace PDFGenerator.BusinessLayer
{
	public class DSS26PatrimonioImmobiliare: IDataSection
	{
		public DataSectionResult getDataSection(List<PDFGenerator.BusinessLayer.SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
		{
			DataSectionResult Result = new DataSectionResult();
			DataTable Immobiliari = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
			Result.Esito = Immobiliari.Rows.Count;
	
			DataSetS26 oDataSetS26 = new DataSetS26();
			oDataSetS26.Patrimonio.Columns["Localita"].Caption = "Località";

			// The captions are appended to, so the euro line sits under the existing heading text.
			oDataSetS26.Patrimonio.Columns["Affitti"].Caption += "<br> € &nbsp; &nbsp; &nbsp; &nbsp;";
			oDataSetS26.Patrimonio.Columns["Valore"].Caption += "<br> € &nbsp; &nbsp; &nbsp; &nbsp;";
			foreach (DataRow dr in Immobiliari.Rows)
			{
				DataRow Row = oDataSetS26.Patrimonio.NewRow();
				Row["Descrizione"] = dr["DESCRIZIONE"];
				Row["Tipologia"] = dr["TIPOLOGIA"];
				Row["Localita"] = dr["LOCALITA"];
				Row["Affitti"] = dr["AFFITTOPERCEPITO"];				
				Row["Valore"] = dr["VALORE"];				
				oDataSetS26.Patrimonio.Rows.Add(Row);
			}

			// The totals are read from the first query row, so the total row is added only when at
			// least one row exists.
			if (Immobiliari.Rows.Count > 0)
			{
				DataRow Total = oDataSetS26.TotalePatrimonio.NewRow();
				Total["Descrizione"] = "TOTALE";
				Total["Valore"] = Immobiliari.Rows[0]["TOTALE"];
				Total["TotaleAffitto"] = Immobiliari.Rows[0]["TotaleAffitto"];
				oDataSetS26.TotalePatrimonio.Rows.Add(Total);
			}

			Result.DatiSezione = oDataSetS26;
			Result.Esito = oDataSetS26.Patrimonio.Rows.Count;
			return Result;
		}

		public StructColor toBeFound = new StructColor();

	}
}
