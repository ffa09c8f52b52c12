/*
 * Builds report section 8.3, a performance summary for one need area or, for area INV, one
 * project. getDataSection runs the section query and picks a single matching row through
 * getRowPerformanceArea. It then walks the result's columns and turns each recognised column into
 * a labelled, formatted row of the typed DataSetS83 tables. It reads
 * OrdinamentoProgettoPerAreeMonitorate and HasSelectedPatrimNonRap, so both must be set before it
 * runs. Captions of the query table's columns are overwritten along the way, and the values come
 * out as text with euro or percent suffixes.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    /// <summary>
    /// Sezione 8.3
    /// </summary>
    class DSS83PerformanceArea : IDataSection
    {
        /// <summary>
        /// Project ordering used to narrow the INV lookup. When it is null, the ordering is left
        /// out of the filter and the first row matching name and area is used.
        /// </summary>
        private int? _ordinamentoProgettoPerAreeMonitorate;
        /// <summary>
        /// Recupera la riga per il corrispettivo campo new e area
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="area"></param>
        /// <returns></returns>
        /// <remarks>
        /// Restituisce null in caso le righe selezionate siano 0.
        /// </remarks>
        private DataRow getRowPerformanceArea(DataTable dt, string area, string nomeprogetto, int? ordinamento)
        {
            DataRow[] returnV = null;
            if (dt == null) return null;

            // Makes sure the column exists, so the later read of cf_rendim_non_rappr cannot fail
            // on a missing column. A newly added column holds DBNull on every row, so the note and
            // the asterisk are then skipped.
            if (!dt.Columns.Contains("cf_rendim_non_rappr"))
                dt.Columns.Add("cf_rendim_non_rappr", typeof(bool));

            // Only INV rows are told apart by project name, and by ordering when one is given; any
            // other area is matched on NEED_AREA alone. Single quotes are doubled so that a name
            // containing an apostrophe keeps the filter expression valid.
            if (area.ToUpper() == "INV")
            {
                if (!ordinamento.HasValue)
                    returnV = dt.Select(" nome_progetto  = '" + nomeprogetto.Replace("'", "''") + "' and NEED_AREA  = '" + area.Replace("'", "''") + "'");
                else
                    returnV = dt.Select(" ordinamento_progetto = " + ordinamento.ToString() + " and nome_progetto  = '" + nomeprogetto.Replace("'", "''") + "' and NEED_AREA  = '" + area.Replace("'", "''") + "'");
            }
            else
            {
                returnV = dt.Select(" NEED_AREA  = '" + area.Replace("'", "''") + "'");
            }

            // Several rows can match; only the first in Select's order is used, and no match
            // yields null.
            if (returnV.Length != 0)
            {
                return returnV[0];
            }
            return null;
        }

        /// <summary>
        /// Write-only; the value is kept in the field and read by getDataSection.
        /// </summary>
        public int? OrdinamentoProgettoPerAreeMonitorate
        {
            set { _ordinamentoProgettoPerAreeMonitorate = value; }
        }

        /// <summary>
        /// Defaults to true, so the asterisk after Controvalore appears unless a caller turns it
        /// off.
        /// </summary>
        private bool _hasselectedpatrimnonrap = true;
        public bool HasSelectedPatrimNonRap
        {
            set { _hasselectedpatrimnonrap = value; }
            get { return _hasselectedpatrimnonrap; }
        }

        /// <summary>
        /// 8.3 
        /// </summary>
        /// <param name="tabelleSessione"></param>
        /// <param name="querySql"></param>
        /// <param name="dataThread"></param>
        /// <returns></returns>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult returnV = new DataSectionResult();
            FormatNum Fn = new FormatNum();
            DataTable dtDatas = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            DataSetS83 dsS83 = new DataSetS83();

            DataSetS83.AttivazioneMonitoraggioRow attivMonitoraggioRow;
            DataSetS83.AggiornamentoMonitoraggioRow aggiornamentoMonitoraggioRow;
            DataSetS83.MonitoraggioRow monitoraggioRow;
            DataSetS83.RisorseApportateRow risorseApportateRow;
            DataSetS83.TotaliRow totaliRow;

            // Dettaglio risorse apportate
            DataSetS83.DettaglioRisorseApportateRow dettaglioRow = dsS83.DettaglioRisorseApportate.NewDettaglioRisorseApportateRow();
            // This row and the empty row below are added before the lookup, whatever the data.
            dettaglioRow.Descrizione = "Dettaglio risorse apportate";
            dsS83.DettaglioRisorseApportate.Rows.Add(dettaglioRow);

            // Riga vuota per tabella
            DataSetS83.RigaFittiziaRow rigaFittiziaRow = dsS83.RigaFittizia.NewRigaFittiziaRow();
            rigaFittiziaRow.Descrizione = "";
            dsS83.RigaFittizia.Rows.Add(rigaFittiziaRow);

            // Sezione dipendente da area
            DataRow dataRowMon = getRowPerformanceArea(dtDatas, dataThread.Area, dataThread.Progetto, _ordinamentoProgettoPerAreeMonitorate);
            // When no row matches, DatiSezione and Esito are left as a new DataSectionResult has
            // them, and the dataset with its two fixed rows is dropped.
            if (dataRowMon != null)
            {
                decimal totApporti = 0;
                decimal totMovimenti = 0;

                // Output rows follow the column order of the query result, not the order of the
                // cases; a column missing from the result simply produces no row.
                foreach (DataColumn col in dtDatas.Columns)
                {
                    switch (col.ColumnName.ToLower())
                    {
                        case "dataattivazionemonitoraggio":
                            attivMonitoraggioRow = dsS83.AttivazioneMonitoraggio.NewAttivazioneMonitoraggioRow();
                            col.Caption = "MONITORAGGIO ATTIVATO IL ";
                            // The caption is rewritten on the query column and then reused as the
                            // label text; the date goes in as the value's string form, inside bold
                            // HTML tags.
                            attivMonitoraggioRow.Descrizione = "<b>" + col.Caption + Convert.ToString(dataRowMon[col]) + "</b> ";
                            dsS83.AttivazioneMonitoraggio.Rows.Add(attivMonitoraggioRow);
                            break;
                        case "datacontrovalore":
                            aggiornamentoMonitoraggioRow = dsS83.AggiornamentoMonitoraggio.NewAggiornamentoMonitoraggioRow();
                            col.Caption = "Aggiornato il ";
                            aggiornamentoMonitoraggioRow.Descrizione = "<b>" + col.Caption + " " + Convert.ToString(dataRowMon[col] + "</b> ");
                            dsS83.AggiornamentoMonitoraggio.Rows.Add(aggiornamentoMonitoraggioRow);
                            break;
                        case "controvaloremonitorato":
                            string descrizioneControvalore = "Controvalore"; // Recupero descrizione da Colonna
                            monitoraggioRow = dsS83.Monitoraggio.NewMonitoraggioRow();
                            // Nota records the flag whenever it is present; the asterisk is added
                            // only when the flag is true and HasSelectedPatrimNonRap is true,
                            // giving the label Controvalore *.
                            if (dataRowMon["cf_rendim_non_rappr"] != DBNull.Value)
                            {
                                monitoraggioRow.Nota = Convert.ToBoolean(dataRowMon["cf_rendim_non_rappr"]);
                                if (Convert.ToBoolean(dataRowMon["cf_rendim_non_rappr"]))
                                    if (_hasselectedpatrimnonrap)
                                        descrizioneControvalore += " *";
                            }
                            col.Caption = descrizioneControvalore;
                            monitoraggioRow.Descrizione = col.Caption;
                            monitoraggioRow.Valore = Fn.ConvertNum(dataRowMon[col.ColumnName]) + " €"; // Recupero il valore dalla Colonna
                            dsS83.Monitoraggio.Rows.Add(monitoraggioRow);
                            break;
                        case "risorseapportate":
                            monitoraggioRow = dsS83.Monitoraggio.NewMonitoraggioRow();
                            monitoraggioRow.Descrizione = "Risorse apportate"; // Recupero descrizione da Colonna
                            monitoraggioRow.Valore = Fn.ConvertNum(dataRowMon[col.ColumnName]) + " €"; // Recupero il valore dalla Colonna
                            dsS83.Monitoraggio.Rows.Add(monitoraggioRow);
                            break;
                        case "apportoiniziale":
                            risorseApportateRow = dsS83.RisorseApportate.NewRisorseApportateRow();
                            col.Caption = "Apporti iniziali"; // Recupero descrizione da Colonna
                            risorseApportateRow.Descrizione = "   " + col.Caption;
                            risorseApportateRow.Valore = Fn.ConvertNum(dataRowMon[col.ColumnName]) + " €"; // Recupero il valore dalla Colonna
                            dsS83.RisorseApportate.Rows.Add(risorseApportateRow);
                            break;
                        case "apportosuccessivo":
                            // Stored only, with no output row; the liquidazioni case uses it. The
                            // cast needs a non-null decimal value, otherwise it throws
                            // InvalidCastException.
                            totApporti = (decimal)dataRowMon[col.ColumnName];
                            break;
                        case "liquidazioni":
                            // Movimenti successivi is apporti successivi minus liquidazioni: 5,000
                            // and 1,200 give 3,800. This needs apportosuccessivo to come earlier
                            // in the column order; otherwise totApporti is still 0 and the value
                            // shown is the negated liquidazioni.
                            totMovimenti = (decimal)dataRowMon[col.ColumnName];

                            risorseApportateRow = dsS83.RisorseApportate.NewRisorseApportateRow();
                            col.Caption = "Movimenti successivi"; // Recupero descrizione da Colonna
                            risorseApportateRow.Descrizione = "   " + col.Caption;
                            risorseApportateRow.Valore = Fn.ConvertNum(totApporti - totMovimenti) + " €"; // Recupero il valore dalla Colonna
                            dsS83.RisorseApportate.Rows.Add(risorseApportateRow);

                            break;
                        case "cedoleedividendi":
                            risorseApportateRow = dsS83.RisorseApportate.NewRisorseApportateRow();
                            col.Caption = "Cedole e dividendi"; // Recupero descrizione da Colonna
                            risorseApportateRow.Descrizione = "   " + col.Caption;
                            risorseApportateRow.Valore = Fn.ConvertNum(dataRowMon[col.ColumnName]) + " €"; // Recupero il valore dalla Colonna
                            dsS83.RisorseApportate.Rows.Add(risorseApportateRow);
                            break;
                        case "minusplusareaprogetto":
                            totaliRow = dsS83.Totali.NewTotaliRow();
                            col.Caption = "Minus/plus valenza";
                            totaliRow.Descrizione = col.Caption;

                            decimal minusplusReaProg = (decimal)dataRowMon[col.ColumnName];
                            // Only strictly positive values get an explicit plus sign; zero and
                            // negative values are formatted as they are.
                            if (minusplusReaProg > 0)
                                totaliRow.Valore = "+" + Fn.ConvertNum(dataRowMon[col.ColumnName]) + " €"; // Recupero il valore dalla Colonna
                            else
                                totaliRow.Valore = Fn.ConvertNum(dataRowMon[col.ColumnName]) + " €"; // Recupero il valore dalla Colonna
                            dsS83.Totali.Rows.Add(totaliRow);
                            break;
                        case "rendimento_attuale":
                            totaliRow = dsS83.Totali.NewTotaliRow();

                            col.Caption = "Rendimento cumulato";

                            totaliRow.Descrizione = col.Caption;
                            decimal rendimentoAttuale = (decimal)dataRowMon[col.ColumnName];
                            if (rendimentoAttuale > 0)
                                totaliRow.Valore = "+" + Fn.ConvertPerformance(dataRowMon[col.ColumnName]); // Recupero il valore dalla Colonna
                            else
                            {
                                // The threshold is -999 + 0.99 = -998.01. Any value at or below it
                                // is shown as n.c. instead of a number.
                                if (Convert.ToDouble(dataRowMon[col.ColumnName]) <= Convert.ToDouble("-999") + Convert.ToDouble(99) / 100)
                                    totaliRow.Valore = "n.c.";
                                else
                                    totaliRow.Valore = Fn.ConvertPerformance(dataRowMon[col.ColumnName]);
                            }
                            decimal myDecimal;
                            // The percent sign is added only when the text parses as a number
                            // under the current culture, so n.c. stays bare; NumberStyles.Number
                            // accepts the leading plus.
                            if (decimal.TryParse(totaliRow.Valore.ToString(), System.Globalization.NumberStyles.Number, null, out myDecimal)) totaliRow.Valore += " %";
                            dsS83.Totali.Rows.Add(totaliRow);
                            break;
                        case "rendimento_annualizzato":
                            DateTime dataAttivMonitoraggio;
                            // If the activation date is missing or unparsable, TryParse leaves
                            // DateTime.MinValue, so mesi becomes very large and the annualized row
                            // is always shown.
                            DateTime.TryParse(dataRowMon["DataAttivazioneMonitoraggio"].ToString(), out dataAttivMonitoraggio);

                            // Example: with activation on the 15th, twelve calendar months back,
                            // mesi is 12; on the 20th the row appears, and on the 15th it does
                            // not.
                            int mesi = 12 * (DateTime.Now.Year - dataAttivMonitoraggio.Year) + (DateTime.Now.Month - dataAttivMonitoraggio.Month);
                            // && binds tighter than ||. The row appears in the twelfth month after
                            // the activation day, or after more than 12 months. With mesi from 0 to
                            // 11, or at 12 up to the activation day itself, the annualized return
                            // is omitted.
                            if (mesi == 12 && DateTime.Now.Day > dataAttivMonitoraggio.Day || mesi > 12)
                            {
                                totaliRow = dsS83.Totali.NewTotaliRow();

                                col.Caption = "Rendimento annualizzato";

                                totaliRow.Descrizione = col.Caption;
                                decimal rendimentoAnnualizzato = (decimal)dataRowMon[col.ColumnName];
                                if (rendimentoAnnualizzato > 0)
                                    totaliRow.Valore = "+" + Fn.ConvertPerformance(dataRowMon[col.ColumnName]); // Recupero il valore dalla Colonna
                                else
                                    totaliRow.Valore = Fn.ConvertPerformance(dataRowMon[col.ColumnName]); // Recupero il valore dalla Colonna

                                decimal myDecimal2;
                                if (decimal.TryParse(totaliRow.Valore.ToString(), System.Globalization.NumberStyles.Number, null, out myDecimal2)) totaliRow.Valore += " %";
                                dsS83.Totali.Rows.Add(totaliRow);
                            }
                            break;
                    }
                }
                returnV.DatiSezione = dsS83;
                // Esito counts every row the query returned, not only the matching one.
                returnV.Esito = dtDatas.Rows.Count;
            }
            return returnV;
        }
    }
}
