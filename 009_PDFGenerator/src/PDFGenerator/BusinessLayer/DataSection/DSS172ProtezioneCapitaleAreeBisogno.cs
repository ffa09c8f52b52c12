/*
 * Builds a protection-of-capital report section grouped by need area. It loads the protected lines
 * and the per-area rows, then derives total rows for allocated resources, unallocated resources,
 * financial resources, current account, negative self liquidity, in-transit items and the whole
 * patrimony. Per-area rows feed GraficoPiramide and GraficoBarre through a shared order counter,
 * and running sums of current and protected value feed the totals and each area's share of
 * protection. Risk and coverage totals come from the first per-area row, and amounts that are not
 * in the query come from dataThread. Nothing is filled unless Patrimoniobancaeltaractv is nonzero
 * and the per-area query returns more than three rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PDFGenerator.BusinessLayer.DataSection
{
    public class DSS172ProtezioneCapitaleAreeBisogno : IDataSection
    {

        public DSS172ProtezioneCapitaleAreeBisogno()
        {
        }


        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
           
            DataSetS172 dataSet = new DataSetS172();
            FormatNum num = new FormatNum();  

            DataSectionResult dsr = new DataSectionResult();

            // LINEE PROTETTE
            // Calcolo il valore dei protetti
            DataTable dtPro = SectionManager.GetDataSection(tabelleSessione, "[C6MartPeriodico].[PL_S172ProtezioneCapitaleLineeProdotti]", dataThread);

            
            DataTable dt_new = new DataTable();
            bool mostraColonnaCopertura = false;

            // With Patrimoniobancaeltaractv at 0 nothing is filled and ResultSet gets no row, so
            // Esito is 0.
            if (dataThread.Patrimoniobancaeltaractv != 0){

                Decimal sommaControvaloreAttuale;
                sommaControvaloreAttuale = 0;
                Decimal sommaControvaloreProtetto;
                sommaControvaloreProtetto = 0;

                // The caller's querySql supplies the per-area rows, and the portfolio-wide totals
                // are later read from Rows[0] of the same table.
                dt_new = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                // Recupero il valore della massima x
                Decimal valoreTotaleX = new Decimal(100);

                DataSetS172.GraficoFarfallaRow rowGraficoFarfalla = null;

                // Se ho dei valori
                if (dt_new.Rows.Count > 3)
                {
                    // Aggiungo i controvalori
                    int order = 1;

                    //Aggiungo le righe relative alle linee protette
                    foreach (DataRow r in dtPro.Rows)
                    {

                        // Aggiungo le righe al dataset del report
                        DataSetS172.LineeProtetteRow new_row = dataSet.LineeProtette.NewLineeProtetteRow();
                        new_row.Linea = r["Linea"].ToString();
                        new_row.Contratto = r["Contratto"].ToString();
                        new_row.VersatoNetto = Convert.ToDecimal(r["VersatoNetto"]);
                        new_row.Controvalore = Convert.ToDecimal(r["Controvalore"]);
                        new_row.ComponentePerformance = Convert.ToDecimal(r["ComponentePerformance"]);
                        new_row.ComponenteProtezione = Convert.ToDecimal(r["ComponenteProtezione"]);
                        new_row.ControvaloreProtetto = Convert.ToDecimal(r["ControvaloreProtetto"]);
                        new_row.DataRiferimento = r["DataRiferimento"].ToString();
                        new_row.PercentualePerformance = Convert.ToDecimal(r["PercentualePerformance"]);
                        new_row.PercentualeProtezione = Convert.ToDecimal(r["PercentualeProtezione"]);
                        dataSet.LineeProtette.AddLineeProtetteRow(new_row);


                    }


                    // Codes are lower-cased before the comparison, so "Na", "CC", "Pro", "Pre1"
                    // and "Pre2" are all skipped here. Na is read again further down; the other
                    // excluded codes are not used elsewhere in this method.
                    foreach (DataRow r in dt_new.Rows)
                    {
                        // Tutti gli altri casi non Na NC.. ecc
                        if ((r["needarea"].ToString().ToLower() != "na") && (r["needarea"].ToString().ToLower() != "cc") && (r["needarea"].ToString().ToLower() != "pro") && (r["needarea"].ToString().ToLower() != "pre1") && (r["needarea"].ToString().ToLower() != "pre2"))
                        {
                            DataSetS172.GraficoPiramideRow row = dataSet.GraficoPiramide.NewGraficoPiramideRow();
                            row.AreaBisogno = r["needarea"].ToString();
                            // Controvalore and ControvaloreProtetto hold FormatNum strings, while
                            // the sums below use the raw column values, so the totals are computed
                            // from unformatted numbers.
                            row.Controvalore = num.ConvertNum(r["controvaloreAttuale"].ToString());
                            row.ControvaloreProtetto = num.ConvertNum(r["capprot"].ToString());
                            row.ContributoProtezione = "";
                            row.ContributoProtezioneColumn = "";

                            // Devo sommare poichè mi serve per l'allocato
                            sommaControvaloreAttuale = sommaControvaloreAttuale + Convert.ToDecimal(r["controvaloreAttuale"]);
                            sommaControvaloreProtetto = sommaControvaloreProtetto + Convert.ToDecimal(r["capprot"].ToString());

                            // Recupero il VaR specifico DiagnosiPortafogli
                            row.Rischio = (r["var_needareaString"] == System.DBNull.Value) ? num.ConvertNum(r["var_needarea"].ToString()) : r["var_needareaString"].ToString();
                            // Recupero la copertura specifica DiagnosiPortafogli
                            row.Copertura = (r["copertura_needareaString"] == System.DBNull.Value) ? num.ConvertNum(r["copertura_needarea"].ToString()) : r["copertura_needareaString"].ToString();

                            // Nel caso di controvalore vuoto il VaR è 0 e Copertura 100
                            if ((Convert.ToDecimal(row.Controvalore) == 0) && (Convert.ToDecimal(row.Controvalore) == 0) || Convert.ToDecimal(row.Controvalore) == 0)
                            {
                                row.Rischio = "0,00";
                                row.Copertura = "100,00";
                            }

                            row.OrderNeedArea = order;
                            dataSet.GraficoPiramide.AddGraficoPiramideRow(row);

                            // Controvalore Protetto (Barre)
                            DataSetS172.GraficoBarreRow rowCVBarre = dataSet.GraficoBarre.NewGraficoBarreRow();
                            rowCVBarre.NeedArea = r["needarea"].ToString().ToLower();
                            rowCVBarre.OrderNeedArea = order;
                            dataSet.GraficoBarre.AddGraficoBarreRow(rowCVBarre);

                            order++;

                        }

                    }

                    // Se è un report diagnosi aggiungo la quota della parte ancora monitorata (in alcuni casi protetta
                    // Parte in alcuni casi protetta
                    if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                    {
                        if ((valoreTotaleX != 0) && (rowGraficoFarfalla != null))
                        {
                            rowGraficoFarfalla.PercentualeAttuale = rowGraficoFarfalla.PercentualeAttuale + valoreTotaleX; 
                        }
                    }


                    // Riga TOTALE INVESTITO %
                    DataSetS172.RisorseAllocateRow tableRowTotInvestito1 = dataSet.RisorseAllocate.NewRisorseAllocateRow();
                    tableRowTotInvestito1.Descrizione = "TOTALE RISORSE ALLOCATE";
                    tableRowTotInvestito1.Controvalore = num.ConvertNum(sommaControvaloreAttuale);
                    tableRowTotInvestito1.ControvaloreProtetto = num.ConvertNum(sommaControvaloreProtetto);
                    // Risk and coverage of the allocated total are read from the first per-area
                    // row only, using the same text-before-number rule.
                    tableRowTotInvestito1.Rischio = dt_new.Rows[0]["var_tot_pirString"] == System.DBNull.Value ? num.ConvertNum(dt_new.Rows[0]["var_tot_pir"].ToString()) : dt_new.Rows[0]["var_tot_pirString"].ToString();
                    tableRowTotInvestito1.Copertura = dt_new.Rows[0]["copertura_tot_pirString"] == System.DBNull.Value ? num.ConvertNum(dt_new.Rows[0]["copertura_tot_pir"].ToString()) : dt_new.Rows[0]["copertura_tot_pirString"].ToString();
                    tableRowTotInvestito1.ContributoProtezione = "";

                    // Nel caso di controvalore vuoto il VaR è 0 e Copertura 100
                    if (Convert.ToDecimal(tableRowTotInvestito1.Controvalore) == 0)
                    {
                        tableRowTotInvestito1.Rischio = "0,00";
                        tableRowTotInvestito1.Copertura = "100,00";
                    }



                    Decimal rischio = 0;
                    // -1 means no coverage was read. It stays -1 when there is no Na row or its
                    // value is zero, and the column-visibility test at the end ignores it.
                    Decimal copertura = -1;
                    Decimal controvalore = 0;


                    // Risorse non allocate
                    DataSetS172.RisorseNonAllocateRow tableRowRisorseNonAllocate = dataSet.RisorseNonAllocate.NewRisorseNonAllocateRow();
                    tableRowRisorseNonAllocate.Descrizione = "Risorse non allocate";

                    // Only the first matching Na row is used; any further matches are ignored.
                    DataRow[] riga = dt_new.Select(" NeedArea='Na'");
                    if (riga.Length != 0)
                    {

                        tableRowRisorseNonAllocate.Controvalore = num.ConvertNum(riga[0]["controvaloreAttuale"]);

                        // DBNull counts as zero, so a missing Na amount behaves like having no
                        // unallocated resources.
                        controvalore = (riga[0]["controvaloreAttuale"] == System.DBNull.Value) ? 0 : Convert.ToDecimal(riga[0]["controvaloreAttuale"]);

                        // Come per le aree di bisogno nel caso non ci sia controvalore il Var/Copertura sono per forza 0/100
                        if (controvalore != 0) 
                        {
                            rischio = (riga[0]["var_needarea"] == System.DBNull.Value) ? 0 : Convert.ToDecimal(riga[0]["var_needarea"]);
                            // Unlike the area rows, a null risk or coverage here becomes 0. A Na
                            // row with a value but no coverage therefore gives copertura 0, which
                            // later turns the coverage column on.
                            copertura = (riga[0]["copertura_needarea"] == System.DBNull.Value) ? 0 : Convert.ToDecimal(riga[0]["copertura_needarea"]);
                        }

                    }

                    // This assignment replaces the one made inside the Na branch, so the row shows
                    // the null-safe decimal.
                    tableRowRisorseNonAllocate.Controvalore = num.ConvertNum(controvalore);
                    tableRowRisorseNonAllocate.ControvaloreProtetto = "-"; // Non ci sono protetti
                    tableRowRisorseNonAllocate.Rischio = num.ConvertNum(rischio);
                    tableRowRisorseNonAllocate.Copertura = num.ConvertNum(copertura);

                    // Se ho risorse non allocate
                    if (controvalore != 0)
                    {
                        dataSet.RisorseAllocate.AddRisorseAllocateRow(tableRowTotInvestito1);
                        dataSet.RisorseNonAllocate.AddRisorseNonAllocateRow(tableRowRisorseNonAllocate);
                    }

                    // Riga TOT Risorse finanziarie
                    DataSetS172.RisorseFinanziarieRow tableRowTotRisfin = dataSet.RisorseFinanziarie.NewRisorseFinanziarieRow();
                    tableRowTotRisfin.Descrizione = "TOTALE RISORSE FINANZIARIE";
                    // Financial total is the allocated sum plus Na; for example, 1,000 allocated
                    // and 200 unallocated give 1,200.
                    tableRowTotRisfin.Controvalore = num.ConvertNum(sommaControvaloreAttuale + controvalore);
                    tableRowTotRisfin.Rischio = dt_new.Rows[0]["var_risfinString"] == System.DBNull.Value ? num.ConvertNum(dt_new.Rows[0]["var_risfin"].ToString()) : dt_new.Rows[0]["var_risfinString"].ToString();
                    tableRowTotRisfin.Copertura = dt_new.Rows[0]["copertura_risfinString"] == System.DBNull.Value ? num.ConvertNum(dt_new.Rows[0]["copertura_risfin"].ToString()) : dt_new.Rows[0]["copertura_risfinString"].ToString();
                    tableRowTotRisfin.ControvaloreProtetto = "-"; // Non ci sono protetti
                    tableRowTotRisfin.ContributoProtezione = "";

                    // Nel caso di controvalore vuoto il VaR è 0 e Copertura 100
                    if ((sommaControvaloreAttuale + controvalore) == 0)
                    {
                        tableRowTotRisfin.Rischio = "0,00";
                        tableRowTotRisfin.Copertura = "100,00";
                    }

                    dataSet.RisorseFinanziarie.AddRisorseFinanziarieRow(tableRowTotRisfin);

                    // Riga C/C
                    Decimal controvaloreCC = 0;
                    DataSetS172.ContoCorrenteRow tableRowCC = dataSet.ContoCorrente.NewContoCorrenteRow();
                    tableRowCC.Descrizione = "C/C a saldo negativo";
                    // prendo controvalore precaricato di CcBanca
                    controvaloreCC = dataThread.ContoCorrente; 
                    tableRowCC.Controvalore = num.ConvertNum(controvaloreCC);

                    // Nel caso di conto corrente VaR/Copertura = 0/100
                    tableRowCC.Rischio = "0,00"; 
                    tableRowCC.Copertura = "100,00";  

                    tableRowCC.ControvaloreProtetto = "-"; // Non ci sono protetti
                    dataSet.ContoCorrente.AddContoCorrenteRow(tableRowCC);


                    // ----------------------------------------------------------------------------
                    // LIQUIDITA NEGATIVA per le precricature COMMIT Eligo
                    // ----------------------------------------------------------------------------

                    Decimal contTotalSelfNeg;
                    contTotalSelfNeg = 0;
                    DataSetS172.LineaSelfRow tableLineaSelfNeg = dataSet.LineaSelf.NewLineaSelfRow();
                    tableLineaSelfNeg.Descrizione = "Liquidità negativa \"Linee GP Eligo\" ";
                    // prendo controvalore precaricato di LineaHHNConlineaEL
                    contTotalSelfNeg = dataThread.TotalSelfNegCurrentAccountValue;
                    tableLineaSelfNeg.Controvalore = num.ConvertNum(contTotalSelfNeg);
                    tableLineaSelfNeg.Rischio = "n.c.";
                    tableLineaSelfNeg.Copertura = "100,00";
                    tableLineaSelfNeg.ControvaloreProtetto = "-"; // Non ci sono protetti
                    dataSet.LineaSelf.AddLineaSelfRow(tableLineaSelfNeg);


                    // Se PartiteViaggianti != 0 la aggiungo
                    DataSetS172.PartiteViaggiantiRow tableRowPartiteViaggianti = dataSet.PartiteViaggianti.NewPartiteViaggiantiRow();
                    tableRowPartiteViaggianti.Descrizione = Resource.PartiteViaggianti;
                    tableRowPartiteViaggianti.ControvaloreProtetto = "-";
                    // Investment and disinvestment in transit are summed first. Amounts that
                    // cancel out, such as 50 and -50, hide the row entirely and add 0 to the
                    // patrimony.
                    Decimal partitaViaggiante = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
                    tableRowPartiteViaggianti.ControValore = num.ConvertNum(partitaViaggiante); 
                    if (partitaViaggiante != 0)
                        dataSet.PartiteViaggianti.AddPartiteViaggiantiRow(tableRowPartiteViaggianti);

                    //Riga TOTALE PATRIMONIO
                    DataSetS172.TotalePatrimonioRow tableRowTotPatrimonio = dataSet.TotalePatrimonio.NewTotalePatrimonioRow();
                    tableRowTotPatrimonio.Descrizione = "TOTALE PATRIMONIO";
                    
                    // The patrimony sums every component whether or not its row was shown. For
                    // example, 1,000 allocated, -50 current account, 20 in transit, 200
                    // unallocated and -10 negative self liquidity give 1,160.
                    Decimal totController = (sommaControvaloreAttuale + controvaloreCC + partitaViaggiante + controvalore + contTotalSelfNeg);
                    tableRowTotPatrimonio.ControValore =  num.ConvertNum(totController); 
                    // Protected patrimony is only the sum over kept areas, since the other
                    // components have no protected part.
                    tableRowTotPatrimonio.ControvaloreProtetto = num.ConvertNum(sommaControvaloreProtetto);

                    if (dt_new.Rows[0]["var_totString"] != System.DBNull.Value)
                        tableRowTotPatrimonio.Rischio = dt_new.Rows[0]["var_totString"].ToString();
                    else
                        tableRowTotPatrimonio.Rischio = num.ConvertNum(dt_new.Rows[0]["var_tot"]);

                    if (dt_new.Rows[0]["copertura_totString"] != System.DBNull.Value)
                        tableRowTotPatrimonio.Copertura = dt_new.Rows[0]["copertura_totString"].ToString();
                    else
                        tableRowTotPatrimonio.Copertura = num.ConvertNum(dt_new.Rows[0]["copertura_tot"]);

                    tableRowTotPatrimonio.ContributoProtezione = "";
                    dataSet.TotalePatrimonio.AddTotalePatrimonioRow(tableRowTotPatrimonio);

                    // Aggiorno il campo con il valore ContributoProtezione
                    foreach (DataRow r in dataSet.GraficoPiramide.Rows)
                    {
                        if (Convert.ToDouble(sommaControvaloreProtetto) > 0)
                            r["ContributoProtezione"] = ((Convert.ToDouble(r["ControvaloreProtetto"]) / Convert.ToDouble(sommaControvaloreProtetto)) * 100).ToString();
                        else
                            r["ContributoProtezione"] = 0;

                    }

                    // Utilizzo una vista temporanea per filtrare tutte le righe con coperture diverse da 100
                    // In alternativa mostro solo se totale di riga TOTALE != 100
                    DataView view = new DataView(dataSet.GraficoPiramide);
                    view.RowFilter = "Copertura <> '100,00'";
                    DataTable returnTable = view.ToTable();
                    // The column is shown if any area lacks full coverage, or if the Na coverage
                    // was read and differs from 100. The -1 marker never shows it on its own.
                    mostraColonnaCopertura = returnTable.Rows.Count > 0 || (copertura != 100 && copertura != -1);
                    // ResultSet receives its single row only on this path, so when the earlier
                    // checks fail there is no MostraColonnaCopertura value at all.
                    DataSetS172.ResultSetRow resultSetRow = dataSet.ResultSet.NewResultSetRow();
                    resultSetRow.MostraColonnaCopertura = mostraColonnaCopertura;
                    dataSet.ResultSet.AddResultSetRow(resultSetRow);

                }

            }
            

            dsr.DatiSezione = dataSet;
            // Esito counts only the kept need areas. It can be 0 even when total rows were filled,
            // for example if every per-area row has an excluded code.
            dsr.Esito = dataSet.GraficoPiramide.Rows.Count;
            return dsr;

        }

    }
}
