/*
 * Builds the risk coverage section by copying each query row, one per intermediary, into the
 * DettaglioRischio table of DataSetS23. Each shown value comes from its preformatted string column
 * when that column is not null, and is otherwise formatted from the raw column. The first row's
 * codiceProfilo and varProfiloMax decide whether the Rispetto column is kept. Esito is the number
 * of rows produced, so an empty query gives an empty dataset and Esito 0.
 */
using PDFGenerator.BusinessLayer.DataSection;
using System.Collections.Generic;
using System.Data;
using System;


namespace PDFGenerator.BusinessLayer
{
	public class DSS23GradoCopertura: IDataSection
	{
		public DataSectionResult getDataSection(List<PDFGenerator.BusinessLayer.SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
		{
			DataSectionResult Result = new DataSectionResult();
			DataSetS23 oDataSetS23 = new DataSetS23();
			DataTable Rischio = SectionManager.GetDataSection(tabelleSessione,querySql,dataThread);
           
			// Both stay 0 when the query is empty or codiceProfilo is 0 or less, and a zero
			// ProfiloMax later drops the Rispetto column.
			int Profilo = 0;
		    decimal ProfiloMax  = 0;

            if (Rischio.Rows.Count > 0)
            {
                Profilo = Convert.ToInt32(Rischio.Rows[0]["codiceProfilo"]);
                if (Profilo > 0)
                {
                    // Only the first row is read, so every row is taken to share the same profile
                    // values.
                    ProfiloMax = Convert.ToDecimal(Rischio.Rows[0]["varProfiloMax"]);
                }


				FormatNum oFormatN = new FormatNum();
				foreach (DataRow dr in Rischio.Rows)
				{
				   
					DataRow Row = oDataSetS23.DettaglioRischio.NewRow();
					Row["Intermediario"] = dr["Intermediario"];



					// A non-null string column overrides the numeric one. For example, a
					// VarIntermediarioString value is shown as it is and ConvertNum is skipped.
					if (dr["VarIntermediarioString"] != DBNull.Value)
						Row["Var"] = dr["VarIntermediarioString"].ToString();
					else
						Row["Var"] = oFormatN.ConvertNum(dr["VarIntermediario"]);
 
					if (dr["varProfiloMaxString"] != DBNull.Value)
						Row["VarMax"] = dr["varProfiloMaxString"].ToString();
					else
						Row["VarMax"] = oFormatN.ConvertNum(dr["varProfiloMax"]);
 
					if (dr["CreditRiskString"] != DBNull.Value)
						Row["CreditRisk"] = dr["CreditRiskString"].ToString();
					else
						Row["CreditRisk"] = UtilityBusinessLayer.GetRiskCreditClassName(dr["CreditRisk"].ToString());
 
					if (dr["CreditRiskMaxString"] != DBNull.Value)
						Row["CreditRiskMax"] = dr["CreditRiskMaxString"].ToString();
					else
						Row["CreditRiskMax"] = UtilityBusinessLayer.GetRiskCreditClassName(dr["CreditRiskMax"].ToString());

					Row["Rispetto"] = Convert.ToInt32(dr["rispetto"]);
					oDataSetS23.DettaglioRischio.Rows.Add(Row);
				}

                // When ProfiloMax is 0, the Rispetto column is removed from the table after all
                // rows are filled, so the output carries no compliance column.
                if (ProfiloMax == 0)
                    oDataSetS23.DettaglioRischio.Columns.Remove("Rispetto");
			}

			Result.DatiSezione = oDataSetS23;
			Result.Esito = oDataSetS23.DettaglioRischio.Rows.Count;
			return Result;
		}

		public StructColor toBeFound = new StructColor();

	}
}
