/*
 * Builds the need-area section DataSetS133: a pyramid table and a butterfly chart with one row
 * each per need area. These are followed by summary rows for allocated, non-allocated and total
 * financial resources, negative current account, negative self-line liquidity, in-transit items
 * and total patrimony. The main query and a second line-self query both run through
 * SectionManager. Nothing is built unless the patrimony value checked at the top is non-zero and
 * the main query returns more than three rows. Whenever that value is non-zero, TotaleS57 is
 * written back on dataThread. Esito is the number of pyramid rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;


namespace PDFGenerator.BusinessLayer.DataSection
{
    public class DSS133AreeBisognoPrincProd : IDataSection
    {
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
			DataSetS133 ds = new DataSetS133();


			FormatNum fn = new FormatNum();
			DataSectionResult res = new DataSectionResult();
            Random rand = new Random();


			DataTable dt = new DataTable();

            bool showColumnCopertura = false;
			// A zero patrimony value skips the query entirely, leaves every table empty and leaves
			// TotaleS57 untouched.
			if (dataThread.Patrimoniobancaeltaractv != 0)
			{
                decimal ctvTotQuery = 0;
                decimal ctvNonAllocateQuery = 0;

				dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                // Starts at 100 and loses each diagnosis area's rounded share; the remainder is
                // later pushed onto the area with the largest share.
                decimal piramideTotCopertura = 100;

                decimal percAttualeMax = 0;
                DataSetS133.GraficoFarfallaRow rowMax = null;

				// Four or more rows are required; with three or fewer the tables stay empty, yet
				// TotaleS57 is still set from the current account minus the non-representable
				// patrimony, because the query totals stay 0.
				if (dt.Rows.Count > 3)
				{
					decimal ctv = 0;

					int ordineAreaNeed = 0;
					foreach (DataRow r in dt.Rows)
					{
						// The need areas na, cc, pro, pre1 and pre2, in any case, are not drawn as
						// areas; the Na row is read separately below as non-allocated resources.
						if (r["needarea"].ToString().ToLower() != "na" && r["needarea"].ToString().ToLower() != "cc" && r["needarea"].ToString().ToLower() != "pro" && r["needarea"].ToString().ToLower() != "pre1" && r["needarea"].ToString().ToLower() != "pre2")
						{
							DataSetS133.GraficoPiramideRow rp = ds.GraficoPiramide.NewGraficoPiramideRow();
							rp.AreaBisogno = r["needarea"].ToString();
							rp.Controvalore = fn.ConvertNum(r["controvaloreAttuale"].ToString());
							ctv = ctv + Convert.ToDecimal(r["controvaloreAttuale"]);

							rp.Rischio = r["var_needareaString"] == DBNull.Value ? fn.ConvertNum(r["var_needarea"].ToString()) : r["var_needareaString"].ToString();

							rp.Copertura = r["copertura_needareaString"] == DBNull.Value ? fn.ConvertNum(r["copertura_needarea"].ToString()) : r["copertura_needareaString"].ToString();

							// An area with zero value shows risk "0,00" and coverage "100,00",
							// whatever the query returns.
							if (Convert.ToDecimal(rp.Controvalore) == 0 && Convert.ToDecimal(rp.Controvalore) == 0 || Convert.ToDecimal(rp.Controvalore) == 0)
							{
								rp.Rischio = "0,00";
								rp.Copertura = "100,00";
							}
							ds.GraficoPiramide.AddGraficoPiramideRow(rp);

							DataSetS133.GraficoFarfallaRow rowf = ds.GraficoFarfalla.NewGraficoFarfallaRow();

							if (dataThread.TipoReport.ToUpper() == "MONITORAGGIO")
							{
                                // in monitoraggio il contenuto di pesoPercentuale dipende dalla customer
                                object PercentualeAtt = null;
                                // In monitoring, the current share is summed from
                                // dataThread.PesoPercentuale for the matching area. Sum over no
                                // matching rows yields DBNull, whose ToString is empty, so that
                                // case becomes 0, as does a missing table.
                                if(dataThread.PesoPercentuale != null)
                                {
                                    // non è possibile utilizzare la sessioneDataset altrimenti non trova il contenuto in colonna modelMacroClass
								    DataView dv = new DataView(dataThread.PesoPercentuale);
								    DataTable dtPesoP = dv.ToTable();
								    PercentualeAtt = dtPesoP.Compute("Sum(PesoPercentuale)", "AreaBisogno='" + r["needarea"].ToString() + "'");

                                    rowf.PercentualeAttuale = (PercentualeAtt == null || PercentualeAtt.ToString() == string.Empty) ? 0 : Convert.ToDecimal(PercentualeAtt);
                                }
                                else
                                {
                                    rowf.PercentualeAttuale = 0;
                                }
							}
							else if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
							{
								// In diagnosis, the share is rounded to two decimals with banker's
								// rounding, and the area with the strictly largest share is
								// remembered, so the first one wins a tie.
								rowf.PercentualeAttuale = r["percentualeAttuale"] == DBNull.Value ? 0 : decimal.Round(Convert.ToDecimal(r["percentualeAttuale"]), 2);
								
								if (rowf.PercentualeAttuale > percAttualeMax)
								{
									rowMax = rowf;
									percAttualeMax = rowf.PercentualeAttuale;
								}
								
							    piramideTotCopertura = piramideTotCopertura - rowf.PercentualeAttuale;
							
							}
							
							rowf.PercentualeModello = r["percentualeModello"] == DBNull.Value ? 0 : Convert.ToDecimal(r["percentualeModello"]);
							rowf.NeedArea = r["needarea"].ToString().ToLower();
							// Order numbers run 0, 1, 2… over the kept areas in query order.
							rowf.OrderNeedArea = ordineAreaNeed++;

							ds.GraficoFarfalla.AddGraficoFarfallaRow(rowf);
						}
					}

					if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
					{
                        // This makes diagnosis shares total exactly 100: e.g. three areas at 33.33
                        // leave 0.01, and the first becomes 33.34. If the shares exceed 100, the
                        // remainder is negative and reduces that area.
                        if (piramideTotCopertura != 0 && rowMax != null)
                        {
                            rowMax.PercentualeAttuale += piramideTotCopertura;
                        }
					}

					//Gestione risorse allocate
					DataSetS133.RisorseAllocateRow rrAll = ds.RisorseAllocate.NewRisorseAllocateRow();
					rrAll.Descrizione = "TOTALE RISORSE ALLOCATE";
					rrAll.Controvalore = fn.ConvertNum(ctv);
					// Risk and coverage for every total row come from the first query row only,
					// text columns first.
					rrAll.Rischio = dt.Rows[0]["var_tot_pirString"] == DBNull.Value ? fn.ConvertNum(dt.Rows[0]["var_tot_pir"].ToString()) : dt.Rows[0]["var_tot_pirString"].ToString();

					rrAll.Copertura = dt.Rows[0]["copertura_tot_pirString"] == DBNull.Value ? fn.ConvertNum(dt.Rows[0]["copertura_tot_pir"].ToString()) : dt.Rows[0]["copertura_tot_pirString"].ToString();

					if (Convert.ToDecimal(rrAll.Controvalore) == 0)
					{
						rrAll.Rischio = "0,00";
						rrAll.Copertura = "100,00";
					}

					//Gestione risorse non allocate
					decimal varNonAllocate = 0;
					// -1 marks "no non-allocated amount". It is only replaced when an Na row with
					// a non-zero value exists, and a null coverage on that row becomes 0.
					decimal coperturaNonAllocate = -1;
					decimal ctvNonAllocate = 0;
					DataSetS133.RisorseNonAllocateRow rrNonAll = ds.RisorseNonAllocate.NewRisorseNonAllocateRow();
					rrNonAll.Descrizione = "Risorse non allocate";
					DataRow[] rowArrayNa = dt.Select(" NeedArea='Na'");
					if (rowArrayNa.Length != 0)
					{
						rrNonAll.Controvalore = fn.ConvertNum(rowArrayNa[0]["controvaloreAttuale"]);

						ctvNonAllocate = rowArrayNa[0]["controvaloreAttuale"] == DBNull.Value ? 0 : Convert.ToDecimal(rowArrayNa[0]["controvaloreAttuale"]);

						if (ctvNonAllocate != 0)
						{
							varNonAllocate = rowArrayNa[0]["var_needarea"] == DBNull.Value ? 0 : Convert.ToDecimal(rowArrayNa[0]["var_needarea"]); ;

							coperturaNonAllocate = rowArrayNa[0]["copertura_needarea"] == DBNull.Value ? 0 : Convert.ToDecimal(rowArrayNa[0]["copertura_needarea"]); ;
						}
					}

					rrNonAll.Controvalore = fn.ConvertNum(ctvNonAllocate);
					rrNonAll.Rischio = fn.ConvertNum(varNonAllocate);
					rrNonAll.Copertura = fn.ConvertNum(coperturaNonAllocate);

					ctvNonAllocateQuery = ctvNonAllocate;

					// The allocated and non-allocated rows appear only when something is
					// non-allocated; otherwise the financial total stands alone.
					if (ctvNonAllocate != 0)
					{
						ds.RisorseAllocate.AddRisorseAllocateRow(rrAll);
						ds.RisorseNonAllocate.AddRisorseNonAllocateRow(rrNonAll);
					}

					//Gestione risorse finanziarie
                    DataSetS133.RisorseFinanziarieRow rrF = ds.RisorseFinanziarie.NewRisorseFinanziarieRow();
					rrF.Descrizione = "TOTALE RISORSE FINANZIARIE";
					// The financial total adds allocated and non-allocated amounts, e.g. 1000 +
					// 200 = 1200; a zero total forces risk 0 and coverage 100.
					rrF.Controvalore = fn.ConvertNum(ctv + ctvNonAllocate);

					rrF.Rischio = dt.Rows[0]["var_risfinString"] == DBNull.Value ? fn.ConvertNum(dt.Rows[0]["var_risfin"].ToString()) : dt.Rows[0]["var_risfinString"].ToString();

					rrF.Copertura = dt.Rows[0]["copertura_risfinString"] == DBNull.Value ? fn.ConvertNum(dt.Rows[0]["copertura_risfin"].ToString()) : dt.Rows[0]["copertura_risfinString"].ToString();

					if (ctv + ctvNonAllocate == 0)
					{
						rrF.Rischio = "0,00";
						rrF.Copertura = "100,00";
					}
					ds.RisorseFinanziarie.AddRisorseFinanziarieRow(rrF);

					//Gestione conto corrente
					decimal ctvContoCorrente = 0;
					DataSetS133.ContoCorrenteRow ccRow = ds.ContoCorrente.NewContoCorrenteRow();
					ccRow.Descrizione = "C/C a saldo negativo";
					// The current-account row is always added, with fixed risk 0 and coverage 100.
					ctvContoCorrente = dataThread.ContoCorrente;
					ccRow.Controvalore = fn.ConvertNum(ctvContoCorrente);
					ccRow.Rischio = "0,00";
					ccRow.Copertura = "100,00";
					ds.ContoCorrente.AddContoCorrenteRow(ccRow);

					//Gestione linea self
                    DataTable dtLineaSelf = null;
                    if (dataThread.Periodico)
                        dtLineaSelf = SectionManager.GetDataSection(tabelleSessione, "[C6MartPeriodico].[PL_S43LineaSelfBF]", dataThread);
                    else
                        dtLineaSelf = SectionManager.GetDataSection(tabelleSessione, "[C6Mart].[PL_S43LineaSelfBF]", dataThread);

                    decimal ctvLineaSelf = 0;
                    foreach (DataRow r in dtLineaSelf.Rows)
                    {
                        DataSetS133.LineaSelfRow lsRow = ds.LineaSelf.NewLineaSelfRow();
                        // Rows with CodInterno "XY" share one generic label, and the others are
                        // labelled with their product name; each amount is also added to
                        // ctvLineaSelf for the total.
                        lsRow.Descrizione = r["CodInterno"].Equals("XY") ?
                                            "Liquidità negativa \"Linee GP Eligo\"" :
                                            string.Format("Liquidità negativa \"{0}\"", r["NomeProdotto"]);

                        ctvLineaSelf = ctvLineaSelf + Convert.ToDecimal(r["ControValore"]);
                        lsRow.Controvalore = fn.ConvertNum(Convert.ToDecimal(r["ControValore"]));
                        lsRow.Rischio = "n.c.";
                        lsRow.Copertura = "100,00";

                        lsRow.CodInterno = r["CodInterno"].ToString();
                        lsRow.CodSottoprodotto = r["CodSottoprodotto"].ToString();

                        ds.LineaSelf.AddLineaSelfRow(lsRow);
                    }

                    DataSetS133.PartiteViaggiantiRow pvRow = ds.PartiteViaggianti.NewPartiteViaggiantiRow();
                    pvRow.Descrizione = Resource.PartiteViaggianti;
                    decimal dPartVia = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
                    pvRow.ControValore = fn.ConvertNum(dPartVia);

                    // In-transit items are shown only when non-zero but are always counted in the
                    // total.
                    if (dPartVia != 0) ds.PartiteViaggianti.AddPartiteViaggiantiRow(pvRow);

					//Totale portafoglio
					DataSetS133.TotalePatrimonioRow tp = ds.TotalePatrimonio.NewTotalePatrimonioRow();
					tp.Descrizione = "TOTALE PATRIMONIO";
					// E.g. allocated 1000, current account 50, in-transit 20, non-allocated 200
					// and line self 30 give 1300.
					decimal ctvTotale = ctv + ctvContoCorrente + dPartVia + ctvNonAllocate + ctvLineaSelf;
					tp.ControValore = fn.ConvertNum(ctvTotale);
					ctvTotQuery = ctv;

					if (dt.Rows[0]["var_totString"] != DBNull.Value)
						tp.Rischio = dt.Rows[0]["var_totString"].ToString();
					else
						tp.Rischio = fn.ConvertNum(dt.Rows[0]["var_tot"]);


					if (dt.Rows[0]["copertura_totString"] != DBNull.Value)
						tp.Copertura = dt.Rows[0]["copertura_totString"].ToString();
					else
						tp.Copertura = fn.ConvertNum(dt.Rows[0]["copertura_tot"]);
					ds.TotalePatrimonio.AddTotalePatrimonioRow(tp);


                    //Serve per sapere se c'è la necessitò di mostrare una colonna copertura
                    System.Data.DataView dvCopertura = new System.Data.DataView((System.Data.DataTable)ds.GraficoPiramide);
                    // The comparison is on the formatted text, so only an area whose coverage
                    // string is exactly "100,00" counts as fully covered.
                    dvCopertura.RowFilter = "Copertura <> '100,00'";
                    DataTable dtCopertura = dvCopertura.ToTable();

                    // The coverage column is shown when any area's coverage text differs from
                    // "100,00", or when a non-allocated amount exists whose coverage is not 100.
                    showColumnCopertura = dtCopertura.Rows.Count > 0 || (coperturaNonAllocate != 100 && coperturaNonAllocate != -1);

                    DataSetS133.ResultSetRow newRow = ds.ResultSet.NewResultSetRow();
                    newRow.MostraColonnaCopertura = showColumnCopertura;
                    ds.ResultSet.AddResultSetRow(newRow);
				}

                dataThread.TotaleS57 = ctvTotQuery + ctvNonAllocateQuery + dataThread.ContoCorrente - dataThread.PatrimonioNonRappresentabile;
			}

			res.DatiSezione = ds;
			res.Esito = ds.GraficoPiramide.Rows.Count;
			return res;

        }
    }
}
