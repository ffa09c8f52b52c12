/*
 * Prepares chart data for a portfolio return section. getRowRendimentoPortafoglio selects every
 * row for the current area, or for the investment project with optional ordering. getDataSection
 * turns each selected row into a DatiGrafico point, a DatiAsse entry and a Rendimento value in a
 * DataSetS85. The last Rendimento row created decides whether the dataset is attached to the
 * result.
 */
using System;
using System.Collections.Generic;
using PDFGenerator.BusinessLayer.DataSection;
using System.Data;
using PDFGenerator.BusinessLayer;
using PDFGenerator;

namespace PDFGenerator.BusinessLayer.DataSection
{
    [Serializable]
    public class DSS85RendimentoPortafoglio: IDataSection
    {
        private int? _ordinamentoProgettoPerAreeMonitorate = null;
        /// <summary>
        /// Unlike the summary sections, this returns all matching rows, or null when the table is
        /// null or nothing matches.
        /// </summary>
        private DataRow[] getRowRendimentoPortafoglio(DataTable dt, string area, string nomeprogetto, int? ordinamento)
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
                return foundrow;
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
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult ret = new DataSectionResult();
            DataTable dt;
            dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            DataRow[] foundRow;

            if (_ordinamentoProgettoPerAreeMonitorate.HasValue)
                foundRow = getRowRendimentoPortafoglio(dt, dataThread.Area, dataThread.Progetto, _ordinamentoProgettoPerAreeMonitorate.Value);
            else
                foundRow = getRowRendimentoPortafoglio(dt, dataThread.Area, dataThread.Progetto, null);
            
            // With no matching rows the result is returned with nothing assigned.
            if (foundRow == null)
                return ret;

            DataSetS85 dataSetS85 = new DataSetS85();
            DataSetS85.DatiGraficoRow rowDatiGrafici;
            DataSetS85.DatiAsseRow rowDatiAsse = dataSetS85.DatiAsse.NewDatiAsseRow();
            // Created before the loop so the check after it has a row to inspect, even if no
            // iteration reaches the Rendimento step.
            DataSetS85.RendimentoRow rowRendimento = dataSetS85.Rendimento.NewRendimentoRow();

            foreach (DataRow row in foundRow)
            {
                // A conversion failure, such as a null DATA_CONO, is written to the console and
                // the loop moves on. Rows already added for that source row stay, so the three
                // tables can end up with different counts.
                try
                {
                    rowDatiGrafici = dataSetS85.DatiGrafico.NewDatiGraficoRow();
                    rowDatiGrafici.Data = Convert.ToDateTime(row["DATA_CONO"]);
                    rowDatiGrafici.Ottimistico = Convert.ToDecimal(row["OTTIMISTICO"]);
                    rowDatiGrafici.Pessimistico = Convert.ToDecimal(row["PESSIMISTICO"]);
                    dataSetS85.DatiGrafico.AddDatiGraficoRow(rowDatiGrafici);
                    rowDatiAsse = dataSetS85.DatiAsse.NewDatiAsseRow();
                    rowDatiAsse.DataInizio = Convert.ToDateTime(row["DATA_CONO"]);
                    rowDatiAsse.IntervalloMesi = Convert.ToInt32(row["ORIZZONTE_MESI"]);
                    dataSetS85.DatiAsse.AddDatiAsseRow(rowDatiAsse);

                    rowRendimento = dataSetS85.Rendimento.NewRendimentoRow();
                    rowRendimento.Data = Convert.ToDateTime(row["DATA_MONIT"]);
                    rowRendimento.Valore = Convert.ToDecimal(row["RENDIMENTO"]);
                    dataSetS85.Rendimento.AddRendimentoRow(rowRendimento);
                }
                catch(Exception x)
                {
                    Console.Write(x.Message);
                }

            }

            // After the loop rowRendimento is the last row created. If its value is set and equals
            // exactly -1000, the dataset is not attached and Esito is 0; otherwise Esito counts
            // the chart points.
            if (!rowRendimento.IsNull(dataSetS85.Rendimento.ValoreColumn) && rowRendimento.Valore == -1000)
                ret.Esito = 0;
            else
            {
                ret.DatiSezione = dataSetS85;
                ret.Esito = dataSetS85.DatiGrafico.Rows.Count;
            }
            return ret;
        }
    }

}
