/*
 * Builds report section 8.4, chart data of controvalore and associated resources by valuation
 * date, for one area or, for INV, one project. getDataSection runs the section query, filters it
 * through getRowControvaloreRisorseApportate and copies each matching row into DatiGrafico, with
 * the date as short date text. Esito is the number of distinct dates, or 0 when there are fewer
 * than five.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    /// <summary>
    /// Sezione 8.4
    /// </summary>
    class DSS84ControvaloreRisorseApportate : IDataSection
    {
        private int? _ordinamentoProgettoPerAreeMonitorate;
        /// <summary>
        /// Recupera la riga per il corrispettivo campo new e area
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="area"></param>
        /// <returns></returns>
        /// <remarks>
        /// Restituisce null in caso le righe del datatable siano 0.
        /// </remarks>
        private DataRow[] getRowControvaloreRisorseApportate(DataTable dt, string area, string nomeprogetto, int? ordinamento)
        {
            try
            {
                DataRow[] returV = null;
                // Returns null for a null or empty table, otherwise an array that may be empty.
                // INV rows are narrowed by project name and, when set, by ordinamento_progetto.
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        if (area.ToUpper() == "INV")
                        {
                            if (!ordinamento.HasValue)
                                returV = dt.Select(" nome_progetto  = '" + nomeprogetto.Replace("'", "''") + "' and NEED_AREA  = '" + area.Replace("'", "''") + "'");
                            else
                                returV = dt.Select(" ordinamento_progetto = " + ordinamento.ToString() + " and nome_progetto  = '" + nomeprogetto.Replace("'", "''") + "' and NEED_AREA  = '" + area.Replace("'", "''") + "'");
                        }
                        else
                        {
                            returV = dt.Select(" NEED_AREA  = '" + area.Replace("'", "''") + "'");
                        }
                    }
                }
                return returV;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int? OrdinamentoProgettoPerAreeMonitorate
        {
            set { _ordinamentoProgettoPerAreeMonitorate = value; }
        }

        /// <summary>
        /// 
        /// 8.4    Controvalori risorse apportate
        /// 
        /// </summary>
        /// <param name="tabelleSessione"></param>
        /// <param name="querySql"></param>
        /// <param name="dataThread"></param>
        /// <returns></returns>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult returnV = new DataSectionResult();
            DataTable dtDatas = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            DataSetS84 dsS84 = new DataSetS84();

            DataRow newRow;

            // Sezione dipendente da area
            DataRow[] rows = getRowControvaloreRisorseApportate(dtDatas, dataThread.Area, dataThread.Progetto, _ordinamentoProgettoPerAreeMonitorate);
            // Null means no data. An empty array adds no rows, but the dataset is still assigned
            // below.
            if (rows != null)
            {
                foreach (DataRow row in rows)
                {
                    newRow = dsS84.DatiGrafico.NewRow();
                    newRow["need_area"] = row["need_area"];
                    newRow["nomeprogetto"] = row["nome_progetto"];
                    newRow["controvalore"] = row["controvalore"];
                    newRow["risorseassociate"] = row["risorseassociate"];
                    // Convert.ToDateTime throws on DBNull, so every matching row needs a valuation
                    // date. The short date format depends on the current culture.
                    DateTime DataValorizzazione = Convert.ToDateTime(row["datavalorizzazione"]);
                    newRow["Data"] = DataValorizzazione.ToShortDateString();
                    dsS84.DatiGrafico.Rows.Add(newRow);
                }
            }
            returnV.DatiSezione = dsS84;

            System.Data.DataView view = new System.Data.DataView(dsS84.DatiGrafico);
            // Distinct dates decide whether the chart has enough points: 4 distinct dates give
            // Esito 0, and 7 give 7, however many rows share each date.
            DataTable distinctValues = view.ToTable(true, "Data");
            int per = 0;
            if (distinctValues.Rows.Count < 5)
                per = 0;
            else
                per = distinctValues.Rows.Count;
            returnV.Esito = per;
            return returnV;
        }
        public StructColor toBeFound = new StructColor();
    }
}
