/*
 * Produces the summary figures for one need area, or for one investment project, as a DataSetS82.
 * getDataSection loads the section rows, and getRowDatiSintesi picks the first row matching
 * dataThread.Area and Progetto, using the optional ordering set through
 * OrdinamentoProgettoPerAreeMonitorate. The method then fills detail, header, separator, coverage
 * and lower-table rows. The weight and relative-risk values come from dataThread.PesoPercentuale
 * and RischioRelativo, not from the loaded table. When no row matches, nothing is added and Esito
 * is 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;
using PDFGenerator;

namespace PDFGenerator.BusinessLayer.DataSection
{
    [Serializable]
    public class DSS82DatiSintetici : IDataSection
    {

        private FormatNum conv = new FormatNum();

        private int? _ordinamentoProgettoPerAreeMonitorate = null;
        /// <summary>
        /// Only the investment area, compared as "INV" ignoring case, is matched by project name
        /// and, when given, by ordinamento_progetto; other areas match on NEED_AREA alone. Single
        /// quotes are doubled so a name such as "Dell'X" stays valid in the filter. Returns the
        /// first match, or null for a null table or no match.
        /// </summary>
        private DataRow getRowDatiSintesi(DataTable dt, string area, string nomeprogetto, int? ordinamento)
                {
                    DataRow[] foundrow = null;
                    if (dt == null)
                        return null;

                    if (area.ToUpper() == "INV")
                    {
                        if (!ordinamento.HasValue)
                            foundrow = dt.Select(" nome_progetto  = '" + nomeprogetto.Replace("'", "''") + "' and NEED_AREA  = '" + area.Replace("'", "''") + "'");
                        else
                            foundrow = dt.Select(" ordinamento_progetto = " + ordinamento.ToString() + " and nome_progetto  = '" + nomeprogetto.Replace("'", "''") + "' and NEED_AREA  = '" + area.Replace("'", "''") + "'");
                    }
                    else
                    {
                        foundrow = dt.Select(" NEED_AREA  = '" + area.Replace("'", "''") + "'");
                    }

                    if (foundrow.Length != 0)
                    {
                        return foundrow[0];
                    }
                    else
                    {
                        return null;
                    }

                }

        /// <summary>
        /// Write-only. When it is left null, the lookup ignores project ordering.
        /// </summary>
        public int? OrdinamentoProgettoPerAreeMonitorate
        {
            set { _ordinamentoProgettoPerAreeMonitorate = value; }
        }
        /// <summary>
        /// Metodo pubblico che estrae i dati per la visualizzazione della sezione 1bis
        /// </summary>
        /// <param name="tabelleSessione"></param>
        /// <param name="querySql"></param>
        /// <param name="dataThread"></param>
        /// <returns></returns>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult ret = new DataSectionResult();
            DataTable dt;
            dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

            DataSetS82 dataSetS82 = new DataSetS82();
            DataSetS82.DatiSintetici_DettaglioRow row;
            DataSetS82.DT_CoperturaRow rowCopertura;
            DataSetS82.HeaderRow rowHeader;
            DataSetS82.SeparatoreRow rowSeparatore;
            DataSetS82.DT_TabellaBassaRow rowTabBassa;

            DataRow foundRow;

            if (_ordinamentoProgettoPerAreeMonitorate.HasValue)
                foundRow = getRowDatiSintesi(dt, dataThread.Area, dataThread.Progetto, _ordinamentoProgettoPerAreeMonitorate.Value);
            else
                foundRow = getRowDatiSintesi(dt, dataThread.Area, dataThread.Progetto, null);

            if (foundRow != null)
            {
                // Repeats the area test on the found row, ignoring case, before building any
                // output.
                if (foundRow["need_area"].ToString().ToUpper() == dataThread.Area.ToUpper())
                {
                    row = dataSetS82.DatiSintetici_Dettaglio.NewDatiSintetici_DettaglioRow();
                    row.Descrizione = "Controvalore";
                    row.Valore = conv.ConvertNum(foundRow["ControvaloreAttuale"], 2) + " €";


                    dataSetS82.DatiSintetici_Dettaglio.Rows.Add(row);

                    rowHeader = dataSetS82.Header.NewHeaderRow();
                    rowHeader.Descrizione = "Controvalore e Rischio";
                    dataSetS82.Header.AddHeaderRow(rowHeader);

                    rowSeparatore = dataSetS82.Separatore.NewSeparatoreRow();
                    rowSeparatore.Descrizione = "";
                    dataSetS82.Separatore.AddSeparatoreRow(rowSeparatore);

                    row = dataSetS82.DatiSintetici_Dettaglio.NewDatiSintetici_DettaglioRow();

                    // With a numeric VaR, the text column decides the format: blank text gives the
                    // number plus " %", otherwise the text itself goes through ConvertNum with no
                    // suffix. With a null VaR, the text column is shown as it is.
                    if (foundRow["var_needarea"] != System.DBNull.Value)
                    {
                        if (foundRow["var_needareastring"].ToString().Trim().Length == 0)

                            row.Valore = conv.ConvertNum(foundRow["var_needarea"]) + " %";
                        else
                            row.Valore = conv.ConvertNum(foundRow["var_needareastring"]).ToString();
                    }
                    else
                        row.Valore = foundRow["var_needareaString"].ToString();

                    row.Descrizione = "Rischio Mercato (VaR %)";

                    dataSetS82.DatiSintetici_Dettaglio.Rows.Add(row);

                    rowCopertura = dataSetS82.DT_Copertura.NewDT_CoperturaRow();
                    rowCopertura.Descrizione = "Copertura";
                    if (foundRow["copertura_needarea"] != System.DBNull.Value)
                        rowCopertura.Valore = conv.ConvertNum(foundRow["copertura_needarea"]) + " %";
                    else
                        rowCopertura.Valore = foundRow["copertura_needareaString"].ToString();
                    // The coverage row is added only when its formatted text differs from "100,00
                    // %".
                    if (rowCopertura.Valore != "100,00 %")

                        dataSetS82.DT_Copertura.Rows.Add(rowCopertura);

                    rowTabBassa = dataSetS82.DT_TabellaBassa.NewDT_TabellaBassaRow();
                    rowTabBassa.Descrizione = "Peso percentuale controvalore";
                    // Filters by area only. Reading Rows[0] requires at least one row for the
                    // area, otherwise an IndexOutOfRangeException follows.
                    DataView verificaArea1 = new DataView(dataThread.PesoPercentuale);
                    verificaArea1.RowFilter = " AreaBisogno='" + dataThread.Area + "'";
                    DataTable _vistaOrizzonte = verificaArea1.ToTable();
                    rowTabBassa.Valore = conv.ConvertNum(_vistaOrizzonte.Rows[0]["PesoPercentuale"]) + " %";
                    dataSetS82.DT_TabellaBassa.Rows.Add(rowTabBassa);


                    rowTabBassa = dataSetS82.DT_TabellaBassa.NewDT_TabellaBassaRow();
                    rowTabBassa.Descrizione = "Rischio relativo";
                    DataView verificaArea2 = new DataView(dataThread.RischioRelativo);
                    verificaArea2.RowFilter = " AreaBisogno='" + dataThread.Area + "'";
                    DataTable _vistaRischio = verificaArea2.ToTable();
                    // A text of "n.c.", compared ignoring case, is shown as is; otherwise the
                    // numeric value is formatted with two decimals plus " %".
                    rowTabBassa.Valore = _vistaRischio.Rows[0]["RischioRelativoString"].ToString().ToLower() == "n.c." ? "n.c." : conv.ConvertNum(Convert.ToDecimal(_vistaRischio.Rows[0]["RischioRelativo"]), 2) + " %";

                    dataSetS82.DT_TabellaBassa.Rows.Add(rowTabBassa);

                }


            }

            ret.DatiSezione = dataSetS82;
            // Esito is 2 when a matching row was found and 0 otherwise.
            ret.Esito = dataSetS82.DatiSintetici_Dettaglio.Rows.Count;
            return ret;
        }
    }

}
