namespace PDFGenerator.BusinessLayer.DataSection
{
    using System;
    using System.Collections.Generic;
    using System.Data;


    /// <summary>
    /// Dati CC altri istituti
    /// </summary>
    public class DSS166ContoCorrenteAI : IDataSection
    {
        public StructColor toBeFound = new StructColor();

        #region Public Methods

        /// <summary>
        /// Preleva i dati dei CC - AltriIstituti e li associa ad un dataset di tipo DataSetS166
        /// </summary>
        /// <param name="tabelleSessione">Elenco tabelle estratte dal db in sessione</param>
        /// <param name="querySql">Query sql da utilizzare per l'estrazione dei dati</param>
        /// <param name="dataThread">Elenco dei dati estratti da DataBase</param>
        /// <returns>Restituisce l'oggetto DataSectionResult contenente i dati relativi ai CC - AltriIstituti, esito e numero di righe estratte</returns>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataTable dt;
            DataSectionResult data = new DataSectionResult();
            DataSetS166 ds = new DataSetS166(); //setto il dataset
            //preleva i dati
            dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            decimal saldo_sum;
            saldo_sum = default(decimal);

            DataRow currRow;
            DataRow newRow;
            DataSetS166.ContoCorrenteRow footRow = ds.ContoCorrente.NewContoCorrenteRow();
            FormatNum ff = new FormatNum();

            foreach (DataRow currRow_loopVariable in dt.Rows)
            {
                currRow = currRow_loopVariable;
                newRow = ds.ContoCorrente.NewRow();

                newRow["Intermediario"] = currRow["intermediario"];
                newRow["Numero"] = currRow["contocorrente"];
                newRow["Saldo"] = currRow["saldo"];
                newRow["VaR"] = currRow["var"];
                // CreditRisk comes only from the preformatted string column; there is no fallback
                // to a class name here.
                newRow["CreditRisk"] = currRow["creditRiskString"];

                ds.ContoCorrente.Rows.Add(newRow);
                // The direct unboxing cast requires saldo to be stored as decimal. DBNull or any
                // other numeric type throws InvalidCastException.
                saldo_sum += (decimal)currRow["saldo"];
            }
            // The totals row is always added, even with no accounts. Its VaR is the fixed text
            // "0,00" with a comma separator, not a computed value.
            DataRow totalrow = ds.TotaleConti.NewRow();
            totalrow["Descrizione"] = "TOTALE CONTI CORRENTI";
            totalrow["Valore"] = saldo_sum;
            totalrow["VaR"] = "0,00";
            ds.TotaleConti.Rows.Add(totalrow);

            data.DatiSezione = ds;
            data.Esito = ds.ContoCorrente.Rows.Count;

            return data;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// An empty intermediario returns every row. Otherwise single quotes are doubled so the
        /// filter expression stays valid.
        /// </summary>
        private DataRow[] getData(DataTable dt, string intermediario)
        {
            if (intermediario == string.Empty)
            {
                return dt.Select();
            }
            else
            {
                return dt.Select(" intermediario  = '" + intermediario.Replace("'", "''") + "'");
            }
        }
        #endregion
    }
}
