using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    /// <summary>
    /// Fills a new DataSetS135 with the dated chart series for one area or project.
    /// </summary>
    class DSS135MonitoraggioInvestimento : IDataSection
    {
        public StructColor toBeFound = new StructColor();

        private int? _ordinamentoProgettoPerAreeMonitorate = null;

        public int? OrdinamentoProgettoPerAreeMonitorate
        {
            set { _ordinamentoProgettoPerAreeMonitorate = value; }
        }

        /// <summary>
        /// Ricerca all'interno della tabella della riga (di solito ne dovrebbe essere solo 1) che rappresenta i dati relativi all'area da elaborare
        /// </summary>
        /// <param name="dt">Tabella in cui ricercare</param>
        /// <param name="area">Valore di area in cui ricercare</param>
        /// <returns>Riga della tabella contenente dati area/progetto da elaborare</returns>
        private DataRow[] getRowControvaloreRisorseApportate(DataTable dt, string area, string nomeprogetto, int? ordinamento)
        {
            // Returns null when dt is null or empty. Otherwise it returns all matching rows,
            // possibly none. The INV filter adds project name and, when set, ordinamento_progetto.
            try
            {
                DataRow[] rows = null;
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        if (area.ToUpper() == "INV")
                        {
                            if (!ordinamento.HasValue)
                                rows = dt.Select(" nome_progetto  = '" + nomeprogetto.Replace("'", "''") + "' and NEED_AREA  = '" + area.Replace("'", "''") + "'");
                            else
                                rows = dt.Select(" ordinamento_progetto = " + ordinamento.ToString() + " and nome_progetto  = '" + nomeprogetto.Replace("'", "''") + "' and NEED_AREA  = '" + area.Replace("'", "''") + "'");
                        }
                        else
                        {
                            rows = dt.Select(" NEED_AREA  = '" + area.Replace("'", "''") + "'");
                        }
                    }
                }

                return rows;
            }

            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Popola un dataset utilizzato dalla sezione grafica del report
        /// </summary>
        /// <param name="tabelleSessione">Collezione di tabelle utilizzate nel report</param>
        /// <param name="querySql">Query di estrazione dei dati</param>
        /// <param name="dataThread">Struttura presente per riconoscere i thread e gestire le sincronizzazioni</param>
        /// <returns></returns>
        public DataSectionResult getDataSection(System.Collections.Generic.List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult sectionResult = new DataSectionResult();

            DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread); //Acquisisco la tabella contenente i dati nel caso di progetto e per sapere i sottoperimetri 

            DataSetS135 ds134 = new DataSetS135();

            #region Dati Per Grafico parte di sx
            DataRow rowGrafico;
            DateTime date;
            // Every matching row becomes one chart point.
            DataRow[] rowFind = getRowControvaloreRisorseApportate(dt, dataThread.Area, dataThread.Progetto, _ordinamentoProgettoPerAreeMonitorate);  //Acquisico le righe relative ai dati del grafico

            if (rowFind != null)
            {
                foreach (DataRow r in rowFind)
                {
                    rowGrafico = ds134.DatiGrafico.NewRow();
                    rowGrafico["need_area"] = r["need_area"];
                    rowGrafico["nomeprogetto"] = r["nome_progetto"];
                    rowGrafico["controvalore"] = r["controvalore"];
                    rowGrafico["risorseassociate"] = r["risorseassociate"];

                    // Convert.ToDateTime throws on DBNull, so each row needs a datavalorizzazione.
                    date = Convert.ToDateTime(r["datavalorizzazione"]);
                    // The short date drops the time, so valuations on the same day count as one
                    // date below.
                    rowGrafico["Data"] = date.ToShortDateString();

                    ds134.DatiGrafico.Rows.Add(rowGrafico);
                }
            }
            sectionResult.DatiSezione = ds134;

            #region Verifica per rilevare se la data del controvalore è presente almeno 5 volte
            DataView dv = new DataView(ds134.DatiGrafico);
            DataTable dtDateDistinct = dv.ToTable(true, new string[] { "Data" });

            int ctrl = 0;
            // Fewer than five distinct dates give Esito 0. For example, 4 dates give 0 and 7 give
            // 7.
            if (dtDateDistinct.Rows.Count < 5)

                ctrl = 0;
            else
                ctrl = dtDateDistinct.Rows.Count;

            sectionResult.Esito = ctrl;
            #endregion

            return sectionResult;
            #endregion
        }
    }
}
