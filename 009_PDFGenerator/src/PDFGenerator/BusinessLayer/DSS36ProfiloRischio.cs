/*
 * Builds the risk profile section as three description/value rows taken from the first query row:
 * profile code with name, maximum VaR, and the start date of profile validity. Rows are added only
 * when dataThread.profiloIsAct is set and the query returned data. Otherwise the dataset is empty
 * and Esito is 0. Esito is the number of rows added.
 */
using System;
using System.Collections.Generic;
using PDFGenerator.BusinessLayer.DataSection;
using System.Data;


namespace PDFGenerator.BusinessLayer
{
	public class DSS36ProfiloRischio: IDataSection
	{
		public DataSectionResult getDataSection(List<PDFGenerator.BusinessLayer.SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
		{
			try
			{
				DataSectionResult Result = new DataSectionResult();
				Random rnd = new Random();
				DataRow NewRow;
				DataTable Profilo = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
				DataSetS36 oDataSetS36 = new DataSetS36();



				if (dataThread.profiloIsAct && Profilo.Rows.Count > 0)
				{
					int Pr = Convert.ToInt32(Profilo.Rows[0]["codiceProfilo"]);

					NewRow = oDataSetS36.ProfiloRischio.NewRow();
					NewRow["Descrizione"] = "Profilo finanziario";
					// Code and name are joined by a single space into one display value.
					NewRow["Valore"] = Profilo.Rows[0]["codiceProfilo"].ToString() + " " + Profilo.Rows[0]["nomeProfilo"].ToString();
					oDataSetS36.ProfiloRischio.Rows.Add(NewRow);

					NewRow = oDataSetS36.ProfiloRischio.NewRow();
					NewRow["Descrizione"] = "VaR massimo";
					NewRow["Valore"] = Profilo.Rows[0]["varMassimo"].ToString();
					oDataSetS36.ProfiloRischio.Rows.Add(NewRow);


					NewRow = oDataSetS36.ProfiloRischio.NewRow();
					NewRow["Descrizione"] = "Data inizio validità profilo";
					// Converted with ToString, so the text depends on the column type and the
					// current culture.
					NewRow["Valore"] = Profilo.Rows[0]["dataInizioValidita"].ToString();
					oDataSetS36.ProfiloRischio.Rows.Add(NewRow);


				}
					
				
				Result.DatiSezione = oDataSetS36;
				Result.Esito = oDataSetS36.ProfiloRischio.Rows.Count;
				return Result;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

	}
}
