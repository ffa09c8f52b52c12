/*
 * Builds report section 9.4 from the first row of the section query: a single ProfiloFinanziario
 * row with profile code, update date, VaR and coverage.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    class DSS94RischioMonitoraggioPatrimonio : IDataSection
    {
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult returnV = new DataSectionResult();
            DataSetS94 dsS94 = new DataSetS94();

            // Read only for an active profile. When a first row exists, codiceProfilo,
            // varBF and coperturaBF must be non-null, or the conversions throw. Esito is 1 or 0.
            if (dataThread.profiloIsAct)
            {
                DataTable dtDatas = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                if (dtDatas.Rows.Count > 0)
                {
                    DataSetS94.ProfiloFinanziarioRow rowPortafoglio = dsS94.ProfiloFinanziario.NewProfiloFinanziarioRow();
                    rowPortafoglio.Profilo = Convert.ToInt32(dtDatas.Rows[0]["codiceProfilo"]);
                    // A null dataProfilo becomes an empty string; otherwise the value's default
                    // string form is used.
                    rowPortafoglio.DataAggiornamento = (dtDatas.Rows[0]["dataProfilo"] == DBNull.Value) ? string.Empty : dtDatas.Rows[0]["dataProfilo"].ToString();
                    rowPortafoglio.VaRRisorseFinanziarie = Convert.ToDecimal(dtDatas.Rows[0]["varBF"]);
                    rowPortafoglio.GradoCopertura = Convert.ToDecimal(dtDatas.Rows[0]["coperturaBF"]);

                    dsS94.ProfiloFinanziario.Rows.Add(rowPortafoglio);
                }
            }
            returnV.Esito = dsS94.ProfiloFinanziario.Rows.Count;
            returnV.DatiSezione = dsS94;
            return returnV;
        }
    }
}
