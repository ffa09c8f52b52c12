/*
 * Builds the model pyramid section from proposed need rows. Each non-investment row adds one
 * AreeBisogno row with its total percentage. Investment rows (need_breve "Inv") add one area row
 * and, when investment has a positive total and either several projects or a non-default project
 * name, project rows and a single TOTALE row. No data or a zero total returns a null dataset with
 * Esito 0.
 */
using System;
using System.Collections.Generic;
using PDFGenerator.BusinessLayer.DataSection;
using System.Data;


namespace PDFGenerator.BusinessLayer
{
	public class DSS37PiramideModello: IDataSection
	{
		public DataSectionResult getDataSection(List<PDFGenerator.BusinessLayer.SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
		{
			try
			{
				DataSectionResult Result = new DataSectionResult();
				DataTable BisogniProposti = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

				// No rows or a zero total in the first row ends the section with no
				// dataset and Esito 0.
				if (BisogniProposti.Rows.Count == 0 || Convert.ToDecimal(BisogniProposti.Rows[0]["Totale"]) == 0)
				{
					Result.DatiSezione = null;
					Result.Esito = 0;
					return Result;
				}
				DataSetS37 oDataSetS37 = new DataSetS37();
				DataRow NewRow;
				// printTotal stays true until the first Inv row has written its area row and
				// either its total row or nothing else.
				bool printTotal = true;
				double totalePercentuale = 0;


				foreach (DataRow dr in BisogniProposti.Rows)
				{
					if (dr["need_breve"].ToString() == "Inv")
					{
						if (printTotal)
						{
							NewRow = oDataSetS37.AreeBisogno.NewRow();
							NewRow["Percentuale"] = dr["totale_percentuale"];
							// The investment total from the first Inv row is kept and reused for
							// the later Inv rows.
							totalePercentuale = Convert.ToDouble(dr["totale_percentuale"]);
							oDataSetS37.AreeBisogno.Rows.Add(NewRow);
						}

						// A single project with the default name "Progetto investimento" is not
						// listed separately. For example, NumeroProgettiInv 1 with that name adds
						// only the area row.
						if (totalePercentuale > 0 && (Convert.ToInt32(dr["NumeroProgettiInv"]) > 1 || dr["nome_progetto"].ToString() != "Progetto investimento"))
						{
							NewRow = oDataSetS37.Investimenti.NewRow();
							NewRow["progetto"] = dr["nome_progetto"];
							NewRow["Percentuale"] = dr["perc_need"];
							NewRow["Orizzonte"] = dr["orizz_temp"];
							oDataSetS37.Investimenti.Rows.Add(NewRow);

							if (printTotal)
							{
								NewRow = oDataSetS37.TotaleConti.NewRow();
								NewRow["Descrizione"] = "TOTALE";
								NewRow["Percentuale"] = dr["totale_percentuale"];
								NewRow["Orizzonte"] = " ";
								printTotal = false;
								oDataSetS37.TotaleConti.Rows.Add(NewRow);
							}
						}
						else
							printTotal = false;
					}
					else
					{
						NewRow = oDataSetS37.AreeBisogno.NewRow();
						NewRow["Percentuale"] = dr["totale_percentuale"];
						oDataSetS37.AreeBisogno.Rows.Add(NewRow);
					}

				}


				Result.DatiSezione = oDataSetS37;
				// Esito counts area rows, not project rows.
				Result.Esito = oDataSetS37.AreeBisogno.Rows.Count;
				return Result;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public StructColor toBeFound = new StructColor();

	}
}
