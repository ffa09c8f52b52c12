/*
 * Covers the same summary section as DSS82DatiSintetici but always emits the detail, coverage,
 * weight, risk and time-horizon rows once the query returns any row. When no row matches the area
 * and project, defaults are used. getRowDatiSintesi selects the row, and getDataSection formats
 * values with a FormatNum created on each call. The weight and risk lookups filter the dataThread
 * tables by both area and project name. calcolaTotaleCTV and calcolaPesoPercentuale compute an
 * area's share of the total current value from a loaded table.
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
    public class DSS82DatiSinteticiBIS : IDataSection
    {
        FormatNum conv;

        private int? _ordinamentoProgettoPerAreeMonitorate = null;
        /// <summary>
        /// Sums CONTROVALOREATTUALE for each of five NEED_AREA codes. Compute returns DBNull when
        /// no row matches, and its empty text turns that area into zero. Example: Inv rows
        /// totalling 300, Liq rows totalling 100 and no others give 400. Codes outside these five
        /// are left out.
        /// </summary>
        private decimal calcolaTotaleCTV(DataTable dt)
        {
            object sumCaptialeInv = dt.Compute("Sum(CONTROVALOREATTUALE)", "NEED_AREA='Ext'");
            if (sumCaptialeInv.ToString() == string.Empty)
                sumCaptialeInv = decimal.Zero;

            object sumCaptialeTrt = dt.Compute("Sum(CONTROVALOREATTUALE)", "NEED_AREA='Inv'");
            if (sumCaptialeTrt.ToString() == string.Empty)
                sumCaptialeTrt = decimal.Zero;

            object sumCaptialeRish = dt.Compute("Sum(CONTROVALOREATTUALE)", "NEED_AREA='Liq'");
            if (sumCaptialeRish.ToString() == string.Empty)
                sumCaptialeRish = decimal.Zero;

            object sumCaptialeRimborso = dt.Compute("Sum(CONTROVALOREATTUALE)", "NEED_AREA='Pre'");
            if (sumCaptialeRimborso.ToString() == string.Empty)
                sumCaptialeRimborso = decimal.Zero;

            object sumCaptialeProt = dt.Compute("Sum(CONTROVALOREATTUALE)", "NEED_AREA='Ris'");
            if (sumCaptialeProt.ToString() == string.Empty)
                sumCaptialeProt = decimal.Zero;

            decimal valore = Convert.ToDecimal(sumCaptialeInv) +
                Convert.ToDecimal(sumCaptialeTrt) +
                Convert.ToDecimal(sumCaptialeRish) +
                Convert.ToDecimal(sumCaptialeRimborso) +
                Convert.ToDecimal(sumCaptialeProt);
            return valore;
        }
        /// <summary>
        /// Example: ctvArea 100 with a total of 400 gives 25. A zero total makes the decimal
        /// division throw DivideByZeroException.
        /// </summary>
        private decimal calcolaPesoPercentuale(decimal ctvArea, DataTable dt)
        {
            decimal value = (ctvArea / calcolaTotaleCTV(dt)) * 100;
            return value;
        }

        /// <summary>
        /// Investment-area rows are matched by project name and optional ordering, other areas by
        /// NEED_AREA only. Quotes are doubled for the filter, and the method returns the first
        /// match or null.
        /// </summary>
        private DataRow getRowDatiSintesi(DataTable dt, string area, string nomeprogetto, int? ordinamento)
        {
            DataRow[] foundrow = null;
            if (dt == null)
                return null;

            if (area.ToUpper() == "INV")
            {
                if(!ordinamento.HasValue)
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

        public int? OrdinamentoProgettoPerAreeMonitorate
        {
            set { _ordinamentoProgettoPerAreeMonitorate = value; }
        }
        /// <summary>
        /// Metodo pubblico che estrae i dati per la visualizzazione della sezione 1number
        /// </summary>
        /// <param name="tabelleSessione"></param>
        /// <param name="querySql"></param>
        /// <param name="dataThread"></param>
        /// <returns></returns>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult ret = new DataSectionResult();
            conv = new FormatNum();
            // These defaults, zero formatted with two decimals and an empty coverage, are used
            // when no row matches.
            string covVar = conv.ConvertNum(0, 2);
            string copertura = string.Empty;
            decimal controValoreAttuale = 0;

            DataTable dt;
            dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

            // An empty query result returns at once, with neither DatiSezione nor Esito assigned.
            if (dt.Rows.Count == 0)
                return ret;

            DataSetS82 dataSetS82 = new DataSetS82();
            DataSetS82.DatiSintetici_DettaglioRow row;
            DataSetS82.DT_CoperturaRow rowCopertura;
            DataSetS82.HeaderRow rowHeader;
            DataSetS82.SeparatoreRow rowSeparatore;
            DataSetS82.DT_TabellaBassaRow rowTabBassa;
            DataSetS82.HeaderTemporaleRow rowHeaderOrizzonte;
            DataSetS82.DT_OrizTemporaleRow DT_OrizzonteRow;

            DataRow foundRow;
            if (_ordinamentoProgettoPerAreeMonitorate.HasValue)
                foundRow = getRowDatiSintesi(dt, dataThread.Area, dataThread.Progetto, _ordinamentoProgettoPerAreeMonitorate.Value);
            else
                foundRow = getRowDatiSintesi(dt, dataThread.Area, dataThread.Progetto, null);
                

            if (foundRow != null)
            {
                // The text columns win when present; only a null text falls back to formatting the
                // numeric column.
                copertura = foundRow["copertura_needareaString"] == System.DBNull.Value ? conv.ConvertNum(foundRow["copertura_needarea"].ToString()) : foundRow["copertura_needareaString"].ToString();
                covVar = foundRow["var_needareaString"] == System.DBNull.Value ? conv.ConvertNum(foundRow["var_needarea"].ToString()) : foundRow["var_needareastring"].ToString();
            }

            row = dataSetS82.DatiSintetici_Dettaglio.NewDatiSintetici_DettaglioRow();
            row.Descrizione = "Controvalore";
            // When no row matched, the Controvalore row is still added, but its Valore is never
            // assigned.
            if (foundRow != null)
                if (foundRow["controvaloreAttuale"] != System.DBNull.Value)
                {
                    row.Valore = conv.ConvertNum(foundRow["controvaloreAttuale"], 2) + " €";
                    controValoreAttuale = Convert.ToDecimal(foundRow["controvaloreAttuale"]);
                }
                else
                {
                    row.Valore = conv.ConvertNum(0, 2) + " €";
                    controValoreAttuale = 0;
                }

            dataSetS82.DatiSintetici_Dettaglio.Rows.Add(row);

            rowHeader = dataSetS82.Header.NewHeaderRow();
            rowHeader.Descrizione = "Controvalore e Rischio";
            dataSetS82.Header.AddHeaderRow(rowHeader);

            rowSeparatore = dataSetS82.Separatore.NewSeparatoreRow();
            rowSeparatore.Descrizione = "";
            dataSetS82.Separatore.AddSeparatoreRow(rowSeparatore);

            row = dataSetS82.DatiSintetici_Dettaglio.NewDatiSintetici_DettaglioRow();
            row.Descrizione = "Rischio Mercato (VaR %)";
            // A VaR text of "n.c.", compared ignoring case, is shown without the percent sign.
            if (covVar.ToLower() == "n.c.")
                row.Valore = covVar;
            else
                row.Valore = covVar + " %";

            dataSetS82.DatiSintetici_Dettaglio.Rows.Add(row);

            rowCopertura = dataSetS82.DT_Copertura.NewDT_CoperturaRow();
            rowCopertura.Descrizione = "Copertura";
            // With no matching row copertura is empty, so Valore becomes " %" and the row is added
            // because it differs from "100,00". Only a text of exactly "100,00" hides the row.
            rowCopertura.Valore = copertura + " %";
            if (copertura != "100,00")
                dataSetS82.DT_Copertura.Rows.Add(rowCopertura);

            rowTabBassa = dataSetS82.DT_TabellaBassa.NewDT_TabellaBassaRow();
            rowTabBassa.Descrizione = "Peso percentuale controvalore";
            DataView verificaArea1 = new DataView(dataThread.PesoPercentuale);
            // Filters by area and by project name, doubling quotes in the name. Rows[0] then
            // requires at least one match.
            verificaArea1.RowFilter = " AreaBisogno='" + dataThread.Area + "' and NomeProgetto= '" + dataThread.Progetto.Replace("'", "''") + "'";
            DataTable _vistaOrizzonte = verificaArea1.ToTable();
            rowTabBassa.Valore = conv.ConvertNum(Convert.ToDecimal(_vistaOrizzonte.Rows[0]["PesoPercentuale"])) + " %";
            dataSetS82.DT_TabellaBassa.Rows.Add(rowTabBassa);

            rowTabBassa = dataSetS82.DT_TabellaBassa.NewDT_TabellaBassaRow();
            rowTabBassa.Descrizione = "Rischio relativo";
            DataView verificaArea2 = new DataView(dataThread.RischioRelativo);
            verificaArea2.RowFilter = " AreaBisogno='" + dataThread.Area + "' and NomeProgetto= '" + dataThread.Progetto.Replace("'", "''") + "'";
            DataTable _vistaRischio = verificaArea2.ToTable();
            rowTabBassa.Valore = _vistaRischio.Rows[0]["RischioRelativoString"].ToString().ToLower() == "n.c." ? "n.c." : conv.ConvertNum(Convert.ToDecimal(_vistaRischio.Rows[0]["RischioRelativo"]), 2) + " %";
            dataSetS82.DT_TabellaBassa.Rows.Add(rowTabBassa);

            rowHeaderOrizzonte = dataSetS82.HeaderTemporale.NewHeaderTemporaleRow();
            rowHeaderOrizzonte.Descrizione = "Orizzonte temporale";
            dataSetS82.HeaderTemporale.AddHeaderTemporaleRow(rowHeaderOrizzonte);

            DT_OrizzonteRow = dataSetS82.DT_OrizTemporale.NewDT_OrizTemporaleRow();
            DT_OrizzonteRow.Descrizione = "Orizzonte pianificato";
            // The defaults "0 anni" and "0 mesi" stand in when no row matched; otherwise the
            // column text is used as it is.
            if (foundRow == null)
                DT_OrizzonteRow.Valore = "0 anni";
            else
                DT_OrizzonteRow.Valore = foundRow["Orizzonte_Pianificato"].ToString();
            dataSetS82.DT_OrizTemporale.Rows.Add(DT_OrizzonteRow);

            DT_OrizzonteRow = dataSetS82.DT_OrizTemporale.NewDT_OrizTemporaleRow();
            DT_OrizzonteRow.Descrizione = "Durata residua";
            if (foundRow == null)
                DT_OrizzonteRow.Valore = "0 mesi";
            else
                DT_OrizzonteRow.Valore = foundRow["durataResidua"].ToString();
            dataSetS82.DT_OrizTemporale.Rows.Add(DT_OrizzonteRow);

            ret.DatiSezione = dataSetS82;
            // Once the table has rows, Esito is always 2, one for each of the two detail rows.
            ret.Esito = dataSetS82.DatiSintetici_Dettaglio.Rows.Count;
            return ret;
        }
    }

}
