namespace PDFGenerator.BusinessLayer.DataSection
{
    using System;
    using System.Collections.Generic;
    using System.Data;


    /// <summary>
    /// Dati delle polizze altri Istituti
    /// </summary>
    public class DSS164PolizzeAltriIstituti : IDataSection
    {
        public StructColor toBeFound = new StructColor();

        #region Public Methods

        /// <summary>
        /// Preleva i dati delle Polizze e li associa ad un dataset di tipo DataSetS164
        /// </summary>
        /// <param name="tabelleSessione">Elenco tabelle estratte dal db in sessione</param>
        /// <param name="querySql">Query sql da utilizzare per l'estrazione dei dati</param>
        /// <param name="dataThread">Elenco dei dati estratti da DataBase</param>
        /// <returns>Restituisce l'oggetto DataSectionResult contenente i dati relativi alle Polizze - AltriIstituti, esito e numero di righe estratte</returns>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult data = new DataSectionResult();
            DataSetS164 ds = new DataSetS164(); //setto il dataset
            DataTable dt;

            dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread); //preleva i dati
            decimal prestazioneAssicurata_sum;
            prestazioneAssicurata_sum = default(decimal);
            decimal ammontareversamento_sum;
            ammontareversamento_sum = default(decimal);
            DataRow currRow;
            FormatNum ff = new FormatNum();
            DataRow newRow;

            foreach (DataRow currRow_loopVariable in dt.Rows)
            {
                currRow = currRow_loopVariable;
                newRow = ds.Polizze.NewRow();
                newRow["Intermediario"] = currRow["intermediario"];
                // Dates are left unset when null. They are formatted with the current culture's
                // short date pattern.
                if (currRow["dataDiSottoscrizione"] != System.DBNull.Value && currRow["dataDiSottoscrizione"] != null)
                    newRow["DataSottoscrizione"] = Convert.ToDateTime(currRow["dataDiSottoscrizione"]).ToShortDateString();
                if (currRow["dataDiScadenza"] != System.DBNull.Value && currRow["dataDiScadenza"] != null)
                    newRow["DataScadenza"] = Convert.ToDateTime(currRow["dataDiScadenza"]).ToShortDateString();
                newRow["Descrizione"] = currRow["descrizione"];
                newRow["Tipologia"] = currRow["tipologiaPolizza"];
                newRow["Prestazione"] = currRow["prestazioneAssicurata"];
                // The row keeps the raw value, while the sum uses Convert.ToDecimal. That call
                // throws on DBNull, so both amount columns must be non-null in every row.
                prestazioneAssicurata_sum += Convert.ToDecimal(currRow["prestazioneAssicurata"]);
                newRow["TipoVersamento"] = currRow["tipoVersamento"];
                newRow["Ammontare"] = currRow["AmmontareVersamento"];
                ammontareversamento_sum += Convert.ToDecimal(currRow["AmmontareVersamento"]);

                ds.Polizze.Rows.Add(newRow);
            }
            // The totals row is always added, even when there are no policies, and then holds zero
            // sums. Esito counts only policy rows, so it is 0 in that case.
            DataRow totalrow = ds.Totali.NewRow();
            totalrow["Descrizione"] = "TOTALE POLIZZE";
            totalrow["Prestazione"] = prestazioneAssicurata_sum;
            totalrow["Ammontare"] = ammontareversamento_sum;
            ds.Totali.Rows.Add(totalrow);

            data.DatiSezione = ds;
            data.Esito = ds.Polizze.Rows.Count;
            return data;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// An empty intermediario returns every row. Otherwise single quotes are doubled, so names
        /// containing an apostrophe still form a valid filter expression.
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
