/*
 * Builds the data set that compares the current asset pyramid with the model one. Need-area rows
 * other than na, cc, pro, pre1 and pre2 become pyramid and butterfly-chart rows, and the code then
 * adds summary rows for allocated, non-allocated and financial resources, negative current
 * account, in-transit items and total assets. It also adds a flag that says whether the coverage
 * column should be shown. Nothing is computed when dataThread.Patrimoniobancaeltaractv is zero.
 * Rows are built only when the source has more than three rows. As a side effect it writes
 * dataThread.TotaleS57, and the result's Esito is the number of pyramid rows.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    public class DSS57BISConfrontoPiramideAttualeModello : IDataSection
    {
        public DSS57BISConfrontoPiramideAttualeModello()
        {

        }

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSetS57BIS DataSetResult = new DataSetS57BIS();
            FormatNum convertFml = new FormatNum();
            DataSectionResult dataSectionResult = new DataSectionResult();
            Random rnd = new Random();
            DataTable Dt = new DataTable();

            // Becomes the show-coverage-column flag and stays false unless the summary block runs.
            bool _ContrattiVUF = false;
            //Nel caso in cui non è stato trovato alcun rapporto a sistema il totale patrimonio è zero..quindi non si effettuano i calcoli
            if (dataThread.Patrimoniobancaeltaractv != 0)
            {
                decimal _TotalePatrimonio = 0;
                decimal _TotaleAreeBisogno = 0;
                decimal totRisorseAllocate = 0;

                Dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                // Starts at 100. In a DIAGNOSI report each rounded percentage is subtracted from
                // it, leaving the rounding residue.
                decimal percentualeDasommare = 100;

                decimal max_percentualeAttuale = 0;
                DataSetS57BIS.GraficoFarfallaRow rowMax_percentualeAttuale = null;

                // With three or fewer source rows no table row is added, but TotaleS57 below is
                // still assigned, and here the area and Na amounts are zero.
                if (Dt.Rows.Count > 3)
                {
                    int ordinamento = 0;
                    foreach (DataRow row in Dt.Rows)
                    {
                        if (row["needarea"].ToString().ToLower() != "na" && row["needarea"].ToString().ToLower() != "cc" && row["needarea"].ToString().ToLower() != "pro" &&
                            row["needarea"].ToString().ToLower() != "pre1" && row["needarea"].ToString().ToLower() != "pre2")
                        {
                            DataSetS57BIS.GraficoPiramideRow rowPiramide = DataSetResult.GraficoPiramide.NewGraficoPiramideRow();
                            rowPiramide.AreaBisogno = row["needarea"].ToString();
                            // The row stores formatted text, while _TotaleAreeBisogno accumulates
                            // the raw decimal for the totals below.
                            rowPiramide.Controvalore = convertFml.ConvertNum(row["controvaloreAttuale"].ToString());
                            _TotaleAreeBisogno += Convert.ToDecimal(row["controvaloreAttuale"]);
                            rowPiramide.Rischio = ((row["var_needareaString"] == DBNull.Value) ? convertFml.ConvertNum(row["var_needarea"].ToString()) : row["var_needareaString"].ToString());
                            rowPiramide.Copertura = ((row["copertura_needareaString"] == DBNull.Value) ? convertFml.ConvertNum(row["copertura_needarea"].ToString()) : row["copertura_needareaString"].ToString());

                            // Areas with zero value are shown as no risk and full coverage,
                            // whatever the source columns hold.
                            if ((Convert.ToDecimal(rowPiramide.Controvalore) == 0 && Convert.ToDecimal(rowPiramide.Controvalore) == 0) || Convert.ToDecimal(rowPiramide.Controvalore) == 0)
                            {
                                rowPiramide.Rischio = "0,00";
                                rowPiramide.Copertura = "100,00";
                            }

                            DataSetResult.GraficoPiramide.AddGraficoPiramideRow(rowPiramide);
                            DataSetS57BIS.GraficoFarfallaRow rowFarfalla = DataSetResult.GraficoFarfalla.NewGraficoFarfallaRow();

                            // In a MONITORAGGIO report the current percentage is the sum of
                            // PesoPercentuale in the thread's weight table for this area. An empty
                            // Compute result gives 0.
                            if (dataThread.TipoReport.ToUpper() == "MONITORAGGIO")
                            {
                                object sum = null;

                                if (dataThread.PesoPercentuale != null)
                                {
                                    DataView dv = new DataView(dataThread.PesoPercentuale);
                                    DataTable dtPesi = dv.ToTable();
                                    sum = dtPesi.Compute("Sum(PesoPercentuale)", "AreaBisogno='" + row["needarea"].ToString() + "'");
                                    rowFarfalla.PercentualeAttuale = (sum == null || sum.ToString() == string.Empty) ? 0 : Convert.ToDecimal(sum);
                                }
                                else
                                    rowFarfalla.PercentualeAttuale = 0;
                            }
                            else if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                            {
                                // In a DIAGNOSI report the percentage is rounded to 2 decimals.
                                // The strictly-greater test keeps the first row among equal
                                // maxima.
                                rowFarfalla.PercentualeAttuale = (row["percentualeAttuale"] == DBNull.Value) ? 0 : decimal.Round(Convert.ToDecimal(row["percentualeAttuale"]), 2);

                                if (rowFarfalla.PercentualeAttuale > max_percentualeAttuale)
                                {
                                    rowMax_percentualeAttuale = rowFarfalla;
                                    max_percentualeAttuale = rowFarfalla.PercentualeAttuale;
                                }
                                percentualeDasommare -= rowFarfalla.PercentualeAttuale;
                            }

                            rowFarfalla.PercentualeModello = (row["percentualeModello"] == DBNull.Value) ? 0 : Convert.ToDecimal(row["percentualeModello"]);
                            rowFarfalla.NeedArea = row["needarea"].ToString().ToLower();
                            // The order counts from 0 in source order, over included rows only.
                            rowFarfalla.OrderNeedArea = ordinamento++;

                            DataSetResult.GraficoFarfalla.AddGraficoFarfallaRow(rowFarfalla);
                        }
                    }

                    if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                    {
                        //aggiusta la percentuale per la diagnosi
                        if (percentualeDasommare != 0 && rowMax_percentualeAttuale != null)
                        {
                            rowMax_percentualeAttuale.PercentualeAttuale += percentualeDasommare;
                        }
                    }





                    DataSetS57BIS.RisorseAllocateRow rowRisAll = DataSetResult.RisorseAllocate.NewRisorseAllocateRow();
                    rowRisAll.Descrizione = "TOTALE RISORSE ALLOCATE";
                    rowRisAll.Controvalore = convertFml.ConvertNum(_TotaleAreeBisogno);
                    // Overall risk and coverage are read from the first source row, preferring the
                    // preformatted string.
                    rowRisAll.Rischio = (Dt.Rows[0]["var_tot_pirString"] == DBNull.Value) ? convertFml.ConvertNum(Dt.Rows[0]["var_tot_pir"].ToString()) : Dt.Rows[0]["var_tot_pirString"].ToString();
                    rowRisAll.Copertura = (Dt.Rows[0]["copertura_tot_pirString"] == DBNull.Value) ? convertFml.ConvertNum(Dt.Rows[0]["copertura_tot_pir"].ToString()) : Dt.Rows[0]["copertura_tot_pirString"].ToString();

                    if (Convert.ToDecimal(rowRisAll.Controvalore) == 0)
                    {
                        rowRisAll.Rischio = "0,00";
                        rowRisAll.Copertura = "100,00";
                    }
                    // A coperturaNA of -1 means no non-zero Na row was found, and the flag check
                    // below relies on that.
                    decimal rischioNA = 0, coperturaNA = -1;
                    DataSetS57BIS.RisorseNonAllocateRow rowRisNonAll = DataSetResult.RisorseNonAllocate.NewRisorseNonAllocateRow();
                    rowRisNonAll.Descrizione = "Risorse non allocate";
                    // Only the first 'Na' row is used. From here totRisorseAllocate holds that
                    // row's non-allocated amount, and stays 0 when the row is missing or null.
                    DataRow[] _na = Dt.Select(" NeedArea='Na'");
                    if (_na.Length == 0)
                        totRisorseAllocate = 0;
                    else
                    {
                        rowRisNonAll.Controvalore = convertFml.ConvertNum(_na[0]["controvaloreAttuale"]);
                        totRisorseAllocate = _na[0]["controvaloreAttuale"] == DBNull.Value ? 0 : Convert.ToDecimal(_na[0]["controvaloreAttuale"]);

                        if (totRisorseAllocate != 0)
                        {
                            rischioNA = _na[0]["var_needarea"] == DBNull.Value ? 0 : Convert.ToDecimal(_na[0]["var_needarea"]);
                            coperturaNA = _na[0]["copertura_needarea"] == DBNull.Value ? 0 : Convert.ToDecimal(_na[0]["copertura_needarea"]);
                        }
                    }
                    rowRisNonAll.Controvalore = convertFml.ConvertNum(totRisorseAllocate);
                    rowRisNonAll.Rischio = convertFml.ConvertNum(rischioNA);
                    rowRisNonAll.Copertura = convertFml.ConvertNum(coperturaNA);
                    // The allocated and non-allocated rows are added only when the Na amount is
                    // non-zero.
                    if (totRisorseAllocate != 0)
                    {
                        DataSetResult.RisorseAllocate.AddRisorseAllocateRow(rowRisAll);
                        DataSetResult.RisorseNonAllocate.AddRisorseNonAllocateRow(rowRisNonAll);
                    }

                    DataSetS57BIS.RisorseFinanziarieRow rowRisFin = DataSetResult.RisorseFinanziarie.NewRisorseFinanziarieRow();
                    rowRisFin.Descrizione = "TOTALE RISORSE FINANZIARIE";

                    // The financial total is the need-area sum plus the Na amount. For example,
                    // 800 + 200 = 1000. When that sum is zero, risk and coverage are forced to 0
                    // and 100.
                    rowRisFin.Controvalore = convertFml.ConvertNum(_TotaleAreeBisogno + totRisorseAllocate);
                    rowRisFin.Rischio = (Dt.Rows[0]["var_risfinString"] == DBNull.Value) ? convertFml.ConvertNum(Dt.Rows[0]["var_risfin"].ToString()) : Dt.Rows[0]["var_risfinString"].ToString();
                    rowRisFin.Copertura = (Dt.Rows[0]["copertura_risfinString"] == DBNull.Value) ? convertFml.ConvertNum(Dt.Rows[0]["copertura_risfin"].ToString()) : Dt.Rows[0]["copertura_risfinString"].ToString();

                    if (_TotaleAreeBisogno + totRisorseAllocate == 0)
                    {
                        rowRisFin.Rischio = "0,00";
                        rowRisFin.Copertura = "100,00";
                    }

                    DataSetResult.RisorseFinanziarie.AddRisorseFinanziarieRow(rowRisFin);

                    ///INSERIMENTO ROW C/C
                    decimal cc = 0;
                    DataSetS57BIS.ContoCorrenteRow rowContoCorrente = DataSetResult.ContoCorrente.NewContoCorrenteRow();
                    rowContoCorrente.Descrizione = "C/C a saldo negativo";
                    // The negative current-account row is always added, with fixed zero risk and
                    // full coverage.
                    cc = dataThread.ContoCorrente;
                    rowContoCorrente.Controvalore = convertFml.ConvertNum(cc);
                    rowContoCorrente.Rischio = "0,00";
                    rowContoCorrente.Copertura = "100,00";
                    DataSetResult.ContoCorrente.AddContoCorrenteRow(rowContoCorrente);

                    DataSetS57BIS.PartiteViaggiantiRow rowPartiteViaggianti = DataSetResult.PartiteViaggianti.NewPartiteViaggiantiRow();
                    rowPartiteViaggianti.Descrizione = Resource.PartiteViaggianti;
                    // In-transit items combine investment and divestment amounts, and the row is
                    // added only when the sum is non-zero.
                    decimal pv = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
                    rowPartiteViaggianti.ControValore = convertFml.ConvertNum(pv);
                    if (pv != 0)
                        DataSetResult.PartiteViaggianti.AddPartiteViaggiantiRow(rowPartiteViaggianti);
                    
                    DataSetS57BIS.TotalePatrimonioRow rowTotalePatrimonio = DataSetResult.TotalePatrimonio.NewTotalePatrimonioRow();
                    rowTotalePatrimonio.Descrizione = "TOTALE PATRIMONIO";

                    // Total assets = area sum + current account + in-transit + Na amount. For
                    // example, 800 + 50 + 0 + 200 = 1050.
                    decimal totalePatrimonio = _TotaleAreeBisogno + cc + pv + totRisorseAllocate;
                    rowTotalePatrimonio.ControValore = convertFml.ConvertNum(totalePatrimonio);
                    // Keeps only the area sum, which TotaleS57 uses below.
                    _TotalePatrimonio = _TotaleAreeBisogno;


                    if (Dt.Rows[0]["var_totString"] != DBNull.Value)
                        rowTotalePatrimonio.Rischio = Dt.Rows[0]["var_totString"].ToString();
                    else
                        rowTotalePatrimonio.Rischio = convertFml.ConvertNum(Dt.Rows[0]["var_tot"]);
                    if (Dt.Rows[0]["copertura_totString"] != DBNull.Value)
                        rowTotalePatrimonio.Copertura = Dt.Rows[0]["copertura_totString"].ToString();
                    else
                        rowTotalePatrimonio.Copertura = convertFml.ConvertNum(Dt.Rows[0]["copertura_tot"]);

                    DataSetResult.TotalePatrimonio.AddTotalePatrimonioRow(rowTotalePatrimonio);

                    DataView dvPiramide = new DataView(DataSetResult.GraficoPiramide);
                    dvPiramide.RowFilter = "Copertura <> '100,00'";
                    DataTable dt = dvPiramide.ToTable();
                    // The column is shown when any pyramid row's formatted coverage differs from
                    // "100,00", or when the Na coverage was read and is not 100.
                    _ContrattiVUF = (dt.Rows.Count > 0 || (coperturaNA != 100 && coperturaNA != -1)) ? true : false;

                    DataSetS57BIS.ResultSetRow rowMostraColonnaCopertura = DataSetResult.ResultSet.NewResultSetRow();
                    rowMostraColonnaCopertura.MostraColonnaCopertura = _ContrattiVUF;
                    DataSetResult.ResultSet.AddResultSetRow(rowMostraColonnaCopertura);
                    
                }
                // TotaleS57 = areas + Na + current account − non-representable assets, and it
                // leaves out in-transit items. It is assigned only when Patrimoniobancaeltaractv
                // is non-zero.
                dataThread.TotaleS57 = _TotalePatrimonio + totRisorseAllocate + dataThread.ContoCorrente - dataThread.PatrimonioNonRappresentabile;
            }
            // When the calculation was skipped, this returns an empty data set with Esito 0.
            dataSectionResult.DatiSezione = DataSetResult;
            dataSectionResult.Esito = DataSetResult.GraficoPiramide.Rows.Count;
            return dataSectionResult;
        }
    }
}
