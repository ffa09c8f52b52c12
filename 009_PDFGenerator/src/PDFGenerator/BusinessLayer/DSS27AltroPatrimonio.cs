/*
 * Builds the other-assets section by turning each query row into a Patrimonio row of DataSetS27
 * with name, number of units and value. When rows exist, one TotalePatrimonio row shows the TOTALE
 * column of the first query row. Esito is the number of asset rows.
 */
using System.Collections.Generic;
using PDFGenerator.BusinessLayer.DataSection;
using System.Data;


namespace PDFGenerator.BusinessLayer
{
	public class DSS27AltroPatrimonio: IDataSection
	{
		public DataSectionResult getDataSection(List<PDFGenerator.BusinessLayer.SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
		{
			DataSectionResult Result = new DataSectionResult();
			
			DataTable Immobiliari = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

			decimal Total = 0;
			DataSetS27 oDataSetS27 = new DataSetS27();
			oDataSetS27.Patrimonio.Columns["Valore"].Caption = "Controvalore <br> € &nbsp; &nbsp; &nbsp; &nbsp;";
			foreach (DataRow dr in Immobiliari.Rows)
			{
				DataRow Row = oDataSetS27.Patrimonio.NewRow();
				Row["Denominazione"] = dr["DENOMINAZIONE"];
				Row["Quote"] = dr["NUMEROQUOTE"];
				Row["Valore"] = dr["VALORE"];
				// VALORE must be non-null here, because unboxing DBNull to decimal throws
				// InvalidCastException.
				Total += (decimal)Row["Valore"];

				oDataSetS27.Patrimonio.Rows.Add(Row);
			}

			if (Immobiliari.Rows.Count > 0)
			{
				DataRow TotalPatrimonio = oDataSetS27.TotalePatrimonio.NewRow();
				TotalPatrimonio["Descrizione"] = "TOTALE";
				// The shown total comes from the query's TOTALE column, not from the Total summed
				// in the loop.
				TotalPatrimonio["Valore"] = Immobiliari.Rows[0]["TOTALE"];
				oDataSetS27.TotalePatrimonio.Rows.Add(TotalPatrimonio);

			}

			Result.DatiSezione = oDataSetS27;
			Result.Esito = oDataSetS27.Patrimonio.Rows.Count;
			return Result;

		}

		public StructColor toBeFound = new StructColor();

	}
}
