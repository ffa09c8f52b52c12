/*
 * Builds the section that compares the current allocation by need area with the model. The section
 * query feeds a pyramid table and butterfly-chart percentages. Separate rows cover allocated,
 * non-allocated and total financial resources, the negative current account, negative-liquidity
 * lines from a second query, in-transit items and the total wealth. A flag records whether the
 * coverage column should be shown. Nothing is queried when Patrimoniobancaeltaractv is zero, and
 * the tables are built only when the query returns more than three rows. In both non-zero cases
 * the method writes dataThread.TotaleS57. Esito is the number of pyramid rows.
 */
using System;
using System.Collections.Generic;

using System.Data;

using NLog;
namespace PDFGenerator.BusinessLayer.DataSection
{
    public class DSS157ConfrontoPiramideAttualeModello : IDataSection
    {
      
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /**
      * Restituisce una struttura dati <code>ResultSet</code> che mantiene le
      * informazioni richieste dalla sezione <b>DSS157</b>.
      * 
      * @param tabelleSessione <code>List<SessionStruct></code> che mantiene le
      *            informazioni sulle tabelle presenti all'interno del database di
      *            sessione.
      * @param querySql <code>String</code> sul database di sessione.
      * @param dataThread Oggetto della classe <code>DataThread</code> che
      *            rappresenta i dati estratti dall'XML d'input.
      * 
      * @return <code>ResultSet</code> che mantiene le informazioni richieste
      *         dalla sezione <b>DSS157</b>.
      */
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, String querySql, DataThread dataThread)
        {

            DataSetS157 DS = new DataSetS157();
            FormatNum fn = new FormatNum();

            DataSectionResult _return = new DataSectionResult();

            DataTable t = new DataTable();

            // mostraArea stays false unless the full table-building branch runs.
            Boolean mostraArea = false;

            // Without Patrimoniobancaeltaractv the query is not run, TotaleS57 is left unchanged
            // and Esito is 0.
            if (dataThread.Patrimoniobancaeltaractv != 0)
            {

                Decimal PC = 0;
                Decimal CCSN = 0;

                t = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                // residuo starts at 100 and each butterfly percentage is subtracted from it. The
                // rounding gap left at the end is then added to the largest percentage, so the
                // chart sums to 100.
                decimal residuo = 100;
                decimal maxPercPatrimonio = 0;

                // With three or fewer rows nothing is built and PC and CCSN stay 0. TotaleS57 then
                // reduces to ContoCorrente minus PatrimonioNonRappresentabile.
                if (t.Rows.Count > 3)
                {
                    Decimal TPR = 0;

                    DataSetS157.GraficoFarfallaRow graficoFarfallaRowMax = null;

                    int contIndex = 0;
                    foreach (DataRow riga in t.Rows)
                    {
                        

                        // Rows whose needarea is na, cc, pro, pre1 or pre2, compared in lower
                        // case, are kept out of the pyramid, the butterfly chart and TPR. The "Na"
                        // row is handled on its own further down.
                        if ((riga["needarea"].ToString().ToLower() != "na") && (riga["needarea"].ToString().ToLower() != "cc") && (riga["needarea"].ToString().ToLower() != "pro") && (riga["needarea"].ToString().ToLower() != "pre1") && (riga["needarea"].ToString().ToLower() != "pre2"))
                        {
                            DataSetS157.GraficoPiramideRow graficoPiramideRow = DS.GraficoPiramide.NewGraficoPiramideRow();

                            graficoPiramideRow.AreaBisogno = riga["needarea"].ToString();
                            // Controvalore is stored as formatted text for display, while TPR sums
                            // the raw decimal of the same column.
                            graficoPiramideRow.Controvalore = fn.ConvertNum(riga["controvaloreAttuale"].ToString());
                            
                            TPR += Convert.ToDecimal(riga["controvaloreAttuale"]);
                            
                            // A non-null text column takes priority. Otherwise the numeric column
                            // is formatted. The coverage line below uses the same pattern.
                            graficoPiramideRow.Rischio = riga["var_needareaString"] == DBNull.Value ? fn.ConvertNum(riga["var_needarea"].ToString()) : riga["var_needareaString"].ToString();
                            graficoPiramideRow.Copertura = riga["copertura_needareaString"] == DBNull.Value ? fn.ConvertNum(riga["copertura_needarea"].ToString()) : riga["copertura_needareaString"].ToString();

                            // A zero amount forces risk "0,00" and coverage "100,00", whatever the
                            // query supplied.
                            if (Convert.ToDecimal(graficoPiramideRow.Controvalore) == Decimal.Zero || Convert.ToDecimal(graficoPiramideRow.Controvalore) == Decimal.Zero || Convert.ToDecimal(graficoPiramideRow.Controvalore) == Decimal.Zero)
                            {
                                graficoPiramideRow.Rischio = "0,00";
                                graficoPiramideRow.Copertura = "100,00";
                            }

                            DS.GraficoPiramide.AddGraficoPiramideRow(graficoPiramideRow);

                            DataSetS157.GraficoFarfallaRow graficoFarfallaRow = DS.GraficoFarfalla.NewGraficoFarfallaRow();

                            // A null percentage counts as 0. Other values are rounded to two
                            // decimals before entering the max search and the residuo subtraction.
                            graficoFarfallaRow.PercentualeAttuale = (riga["percentualeAttuale"] == DBNull.Value ? 0 : Decimal.Round(Convert.ToDecimal(riga["percentualeAttuale"]), 2));


                            // The strict comparison keeps the first of several equal maxima. If
                            // every percentage is 0 or less, no row is chosen and residuo is not
                            // applied.
                            if (graficoFarfallaRow.PercentualeAttuale > maxPercPatrimonio)
                            {
                                graficoFarfallaRowMax = graficoFarfallaRow;
                                maxPercPatrimonio = graficoFarfallaRow.PercentualeAttuale;
                            }

                            residuo -= graficoFarfallaRow.PercentualeAttuale;
                            
                            graficoFarfallaRow.PercentualeModello = riga["percentualeModello"] == DBNull.Value ? 0 : Convert.ToDecimal(riga["percentualeModello"]);

                            graficoFarfallaRow.NeedArea = riga["needarea"].ToString().ToLower();

                            // contIndex increases only for kept rows, so OrderNeedArea numbers
                            // them 0, 1, 2… in query order with no gaps.
                            graficoFarfallaRow.OrderNeedArea = contIndex++;

                            DS.GraficoFarfalla.AddGraficoFarfallaRow(graficoFarfallaRow);
                        }
                    }

                    // Example: three areas at 33.33 each leave residuo 0.01, which is added to the
                    // first of them, giving 33.34.
                    if (residuo != 0 && graficoFarfallaRowMax != null)
	                {
		                graficoFarfallaRowMax.PercentualeAttuale += residuo;
	                }

                    DataSetS157.RisorseAllocateRow risorseAllocate = DS.RisorseAllocate.NewRisorseAllocateRow();
                    risorseAllocate.Descrizione = "TOTALE RISORSE ALLOCATE";
                    
                    risorseAllocate.Controvalore = fn.ConvertNum(TPR);


                    // The total risk and coverage for allocated resources are read from the first
                    // query row, whichever need area it belongs to.
                    risorseAllocate.Rischio = t.Rows[0]["var_tot_pirString"] == DBNull.Value ? fn.ConvertNum(t.Rows[0]["var_tot_pir"].ToString()) : t.Rows[0]["var_tot_pirString"].ToString();
                    risorseAllocate.Copertura = t.Rows[0]["copertura_tot_pirString"] == DBNull.Value ? fn.ConvertNum(t.Rows[0]["copertura_tot_pir"].ToString()) : t.Rows[0]["copertura_tot_pirString"].ToString();

                    
                    if (Convert.ToDecimal(risorseAllocate.Controvalore) == Decimal.Zero)
                    {
                        risorseAllocate.Rischio = "0,00";
                        risorseAllocate.Copertura = "100,00";
                    }

                    // RC starts at -1, which marks that no non-allocated coverage was read. The
                    // coverage-column test below relies on this value.
                    Decimal risNA = 0, RC = -1, TRNA = 0;

                    DataSetS157.RisorseNonAllocateRow risorseNonAllocate = DS.RisorseNonAllocate.NewRisorseNonAllocateRow();
                    risorseNonAllocate.Descrizione = "Risorse non allocate";

                    // DataTable.Select compares strings case-insensitively by default, so this
                    // matches the rows that the lower-case "na" test excluded. Only the first
                    // match is used.
                    DataRow[] riga2 = t.Select(" NeedArea='Na'");
                    if (riga2.Length != 0)
                    {
                        risorseNonAllocate.Controvalore = fn.ConvertNum(riga2[0]["controvaloreAttuale"]);
                        TRNA = (riga2[0]["controvaloreAttuale"] == DBNull.Value) ? 0 : Convert.ToDecimal(riga2[0]["controvaloreAttuale"]);
                        // Risk and coverage are read only for a non-zero non-allocated amount,
                        // with DBNull treated as 0. A zero amount leaves risNA 0 and RC -1.
                        if (TRNA != 0)
                        {
                            risNA = (riga2[0]["var_needarea"] == DBNull.Value) ? 0 : Convert.ToDecimal(riga2[0]["var_needarea"]);
                            RC = (riga2[0]["copertura_needarea"] == DBNull.Value) ? 0 : Convert.ToDecimal(riga2[0]["copertura_needarea"]);
                        }
                    }


                    // The displayed non-allocated amount is TRNA, in which a DBNull amount has
                    // become 0.
                    risorseNonAllocate.Controvalore = fn.ConvertNum(TRNA);
                    risorseNonAllocate.Rischio = fn.ConvertNum(risNA);
                    risorseNonAllocate.Copertura = fn.ConvertNum(RC);


                    CCSN = TRNA;

                    // The allocated and non-allocated rows are shown only when part of the
                    // resources is non-allocated. Otherwise only the financial total row appears.
                    if (TRNA != 0)
                    {
                        DS.RisorseAllocate.AddRisorseAllocateRow(risorseAllocate);
                        DS.RisorseNonAllocate.AddRisorseNonAllocateRow(risorseNonAllocate);

                    }

                    DataSetS157.RisorseFinanziarieRow risorseFinanziarie = DS.RisorseFinanziarie.NewRisorseFinanziarieRow();
                    risorseFinanziarie.Descrizione = "TOTALE RISORSE FINANZIARIE";

                    // Example: TPR 80000 and TRNA 20000 give a financial total of 100000. When
                    // both are 0, risk and coverage are forced to "0,00" and "100,00".
                    risorseFinanziarie.Controvalore = fn.ConvertNum(TPR + TRNA);
                    risorseFinanziarie.Rischio = t.Rows[0]["var_risfinString"] == DBNull.Value ? fn.ConvertNum(t.Rows[0]["var_risfin"].ToString()) : t.Rows[0]["var_risfinString"].ToString();
                    risorseFinanziarie.Copertura = t.Rows[0]["copertura_risfinString"] == DBNull.Value ? fn.ConvertNum(t.Rows[0]["copertura_risfin"].ToString()) : t.Rows[0]["copertura_risfinString"].ToString();

                    if (TPR + TRNA == 0)
                    {
                        risorseFinanziarie.Rischio = "0,00";
                        risorseFinanziarie.Copertura = "100,00";
                    }


                    DS.RisorseFinanziarie.AddRisorseFinanziarieRow(risorseFinanziarie);



                    //inizio caricamento conto corrente negativo
                    Decimal ccn = 0;

                    DataSetS157.ContoCorrenteRow contoCorrente = DS.ContoCorrente.NewContoCorrenteRow();
                    contoCorrente.Descrizione = "C/C a saldo negativo";

                    // The negative current account comes from DataThread. Its risk and coverage
                    // are fixed values.
                    ccn = dataThread.ContoCorrente;

                    contoCorrente.Controvalore = fn.ConvertNum(ccn);

                    //user request
                    contoCorrente.Rischio = "0,00";
                    contoCorrente.Copertura = "100,00";


                    DS.ContoCorrente.AddContoCorrenteRow(contoCorrente);

                    DataTable tb = null;

                    // The second query name depends on Periodico. It ignores querySql and returns
                    // the negative-liquidity lines.
                    if (dataThread.Periodico)
                       tb = SectionManager.GetDataSection(tabelleSessione, "[C6MartPeriodico].[PL_S43LineaSelfBF]", dataThread);
                    else
                       tb = SectionManager.GetDataSection(tabelleSessione, "[C6Mart].[PL_S43LineaSelfBF]", dataThread);

                    Decimal LS = 0;

                    foreach (DataRow r in tb.Rows)
                    {

                        DataSetS157.LineaSelfRow lsr = DS.LineaSelf.NewLineaSelfRow();

                        // Code "XY" gets a fixed label, and every other line is labelled with its
                        // NomeProdotto.
                        lsr.Descrizione = r["CodInterno"].Equals("XY") ? "Liquidità negativa \"Linee GP Eligo\"" : String.Format("Liquidità negativa \"{0}\"", r["NomeProdotto"]);
                        // LS adds up the raw ControValore of every line so that it can enter the
                        // total wealth.
                        LS += System.Convert.ToDecimal(r["ControValore"]);

                        lsr.Controvalore = fn.ConvertNum(System.Convert.ToDecimal(r["ControValore"]));


                        lsr.Rischio = "n.c.";
                        lsr.Copertura = "100,00";

                        DS.LineaSelf.AddLineaSelfRow(lsr);

                    }

                    DataSetS157.PartiteViaggiantiRow partiteViaggianti = DS.PartiteViaggianti.NewPartiteViaggiantiRow();
                    partiteViaggianti.Descrizione = Resource.PartiteViaggianti;

                    Decimal pv = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;

                    partiteViaggianti.ControValore = fn.ConvertNum(pv);

                    // The in-transit row is added only when the two in-transit amounts do not sum
                    // to zero. pv enters the total either way.
                    if (pv != 0)
                        DS.PartiteViaggianti.AddPartiteViaggiantiRow(partiteViaggianti);


                    DataSetS157.TotalePatrimonioRow totalePatrimonio = DS.TotalePatrimonio.NewTotalePatrimonioRow();
                    totalePatrimonio.Descrizione = "TOTALE PATRIMONIO";

                    // CCSN equals TRNA here. Example: TPR 80000, CCSN 20000, ccn -5000, pv 1000
                    // and LS -500 give 95500.
                    Decimal TPC = TPR + CCSN + ccn + pv + LS;
                    
                    totalePatrimonio.ControValore = fn.ConvertNum(TPC);

                    // PC keeps only the allocated total, for TotaleS57.
                    PC = TPR;
                    
                    if (t.Rows[0]["var_totString"] != DBNull.Value)
                        totalePatrimonio.Rischio = t.Rows[0]["var_totString"].ToString();
                    else
                        totalePatrimonio.Rischio = fn.ConvertNum(t.Rows[0]["var_tot"]);

                    if (t.Rows[0]["copertura_totString"] != DBNull.Value)
                        totalePatrimonio.Copertura = t.Rows[0]["copertura_totString"].ToString();
                    else
                        totalePatrimonio.Copertura = fn.ConvertNum(t.Rows[0]["copertura_tot"]);

                    DS.TotalePatrimonio.AddTotalePatrimonioRow(totalePatrimonio);


                    // The filter compares the formatted Copertura text, so only rows whose text is
                    // exactly "100,00" are treated as full coverage.
                    DataView dv = new DataView(DS.GraficoPiramide);
                    dv.RowFilter = "Copertura <> '100,00'";

                    DataTable newDt = dv.ToTable();

                    // && binds tighter than ||. The column is shown if any pyramid row lacks full
                    // coverage, or if RC was read and is not 100. For example, all rows at
                    // "100,00" with RC -1 give false, while RC 95 gives true.
                    mostraArea = (newDt.Rows.Count > 0 ||  RC != 100 && RC != -1);

                    DataSetS157.ResultSetRow rs = DS.ResultSet.NewResultSetRow();
                    rs.MostraColonnaCopertura = mostraArea;
                    DS.ResultSet.AddResultSetRow(rs);

                }

                // Example: PC 80000, CCSN 20000, ContoCorrente -5000 and
                // PatrimonioNonRappresentabile 3000 give 92000.
                dataThread.TotaleS57 = PC + CCSN + dataThread.ContoCorrente - dataThread.PatrimonioNonRappresentabile;
            }

            _return.DatiSezione = DS;

            // Esito is 0 whenever the query was skipped or returned three rows or fewer.
            _return.Esito = DS.GraficoPiramide.Rows.Count;

            return _return;

        }

    }
}
