/*
 * Maps the rows of the pension-fund query into a typed fund detail table with a single total row.
 * Each source row becomes one Fondi row, and the first row alone also supplies the aggregate
 * columns for the FondiTotale row. Credit risk and variation each prefer a preformatted string
 * column and fall back to converting the raw value. The result carries the dataset and the number
 * of detail rows.
 */
namespace PDFGenerator.BusinessLayer.DataSection
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using PDFGenerator.BusinessLayer;



    /// <summary>
    /// dettaglio Fondi Altri istituti
    /// </summary>
    public class DSS165FondiAltriIstituti : IDataSection
    {
        #region Public Methods

        /// <summary>
        /// Preleva i dati del dettaglio dei Fondi - AltriIstituti e li associa ad un dataset di tipo DataSetS165
        /// </summary>
        /// <param name="tabelleSessione">Elenco tabelle estratte dal db in sessione</param>
        /// <param name="querySql">Query sql da utilizzare per l'estrazione dei dati</param>
        /// <param name="dataThread">Elenco dei dati estratti da DataBase</param>
        /// <returns>Restituisce l'oggetto DataSectionResult contenente i dati relativi ai Fondi - AltriIstituti, esito e numero di righe estratte</returns>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            DataSectionResult data = new DataSectionResult();
            FormatNum ff = new FormatNum();

            DataSetS165 ds = new DataSetS165();
            string valoreCorrente = string.Empty;

            DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            // Only the first row creates the total, so somma_controval and var_totale must already
            // hold the aggregate on that row. With zero rows, no total row is added and Esito is
            // 0.
            bool flagTotale = true;
            foreach (DataRow currRow in dt.Rows)
            {
                #region parte dati dettaglio
                DataSetS165.FondiRow newRow = ds.Fondi.NewFondiRow();

                newRow.Intermediario = currRow["Intermediario"].ToString();
                newRow.DataSottoscrizione = currRow["dataSottoscrizione"].ToString();
                newRow.Descrizione = currRow["descrizione_prodotto"].ToString();
                // Convert.ToDecimal throws on DBNull, so controvalore and ammontare must be
                // non-null on every row.
                newRow.Controvalore = Convert.ToDecimal(currRow["controvalore"]);
                newRow.TipoVersamento = currRow["tipo_versamento"].ToString();
                newRow.Ammontare = Convert.ToDecimal(currRow["ammontare"]);

                //CreditRiskString
                if (currRow["CreditRiskString"] != System.DBNull.Value)
                    newRow.CreditRisk = currRow["CreditRiskString"].ToString();
                else
                    newRow.CreditRisk = UtilityBusinessLayer.GetRiskCreditClassName(currRow["CreditRisk"].ToString());

                if (currRow["var_prodottoString"] != System.DBNull.Value)
                    newRow.Var = currRow["var_prodottoString"].ToString();
                else
                    newRow.Var = ff.ConvertNum(currRow["var_prodotto"]);

                newRow.VarProxato = currRow["ProdNonInCatalogo"].ToString();

                // Copertura is set only when the value is non-empty; otherwise the column keeps
                // its default.
                if (!string.IsNullOrEmpty(currRow["Copertura_Totale"].ToString()))
                    newRow.Copertura = currRow["Copertura_Totale"].ToString();

                ds.Fondi.AddFondiRow(newRow);
                #endregion

                #region parte del totale
                if (flagTotale)
                {
                    DataSetS165.FondiTotaleRow newRowFondiTot = ds.FondiTotale.NewFondiTotaleRow();
                    newRowFondiTot.Totale = "TOTALE FONDI PENSIONE";
                    newRowFondiTot.Controvalore = Convert.ToDecimal(currRow["somma_controval"]);
                    // The total's variation uses the string column first, then the numeric one. If
                    // both are null, Var stays unassigned.
                    if (currRow["var_totaleString"] != System.DBNull.Value)
                        newRowFondiTot.Var = currRow["var_totaleString"].ToString();
                    else if (currRow["var_totale"] != System.DBNull.Value)
                        newRowFondiTot.Var = ff.ConvertNum(currRow["var_totale"]);

                    ds.FondiTotale.AddFondiTotaleRow(newRowFondiTot);
                    flagTotale = false;
                }
                #endregion
            }

            data.DatiSezione = ds;
            // Esito counts detail rows only; the single total row is not included.
            data.Esito = ds.Fondi.Rows.Count;

            return data;
        }
        #endregion
    }
}
