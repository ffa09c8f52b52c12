/*
 * Turns the rows of the portfolio-products query into a typed product detail table, plus one total
 * row for each run of rows that share a product type. SectionManager.GetDataSection supplies the
 * rows, and each source row becomes one Prodotti row. When the normalized type differs from the
 * previous row's type, a ProdottiTotale row is added, built from that row's aggregate columns. For
 * most figures, a preformatted string column that is not null takes precedence over formatting the
 * numeric column through FormatNum.ConvertNum.
 */
namespace PDFGenerator.BusinessLayer.DataSection
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using PDFGenerator.BusinessLayer;



    /// <summary>
    /// dettaglio dei prodotti in portafoglio
    /// </summary>
    public class DSS162DettaglioProdotti : IDataSection
    {
        #region Public Methods

        /// <summary>
        /// Preleva i dati del dettaglio dei prodotti in portafoglio e li associa ad un dataset di tipo DataSetS162
        /// </summary>
        /// <param name="tabelleSessione">Elenco tabelle estratte dal db in sessione</param>
        /// <param name="querySql">Query sql da utilizzare per l'estrazione dei dati</param>
        /// <param name="dataThread">Elenco dei dati estratti da DataBase</param>
        /// <returns>Restituisce l'oggetto DataSectionResult contenente i dati relativi al grafico "Dettaglio dei prodotti in portafoglio", esito e numero di righe estratte</returns>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            DataSectionResult data = new DataSectionResult();
            FormatNum ff = new FormatNum();
            // Holds the normalized type of the last row that opened a total. It starts empty, so
            // the first row with a non-empty type opens the first total.
            string tipoProdottoCurrent = string.Empty;
            DataSetS162 ds = new DataSetS162();
            DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread); //preleva i dati

            foreach (DataRow currRow in dt.Rows)
            {
                #region parte dati dettaglio

                DataSetS162.ProdottiRow newRow = ds.Prodotti.NewProdottiRow();

                // The type is trimmed and upper-cased here and in the total section, so "Fondi "
                // and "FONDI" count as the same group.
                newRow.TipoProdotto = currRow["tipoProdotto"].ToString().Trim().ToUpper();

                // The string column wins when present, and the numeric column is formatted only
                // when the string is null. The same rule is used for Versato and MinusPlus below.
                if (currRow["VarPercString"] != System.DBNull.Value)
                    newRow.Var = currRow["VarPercString"].ToString();
                else
                    newRow.Var = ff.ConvertNum(currRow["varPerc"]);

                if (currRow["VersatoNettoString"] != System.DBNull.Value)
                    newRow.Versato = currRow["VersatoNettoString"].ToString();
                else
                    newRow.Versato = ff.ConvertNum(currRow["versatoNetto"]);

                if (currRow["MinusPlusValenzaString"] != System.DBNull.Value)
                    newRow.MinusPlus = currRow["MinusPlusValenzaString"].ToString();
                else
                    newRow.MinusPlus = ff.ConvertNum(currRow["MinusPlusValenza"]);

                newRow.Intermediario = currRow["intermediario"].ToString();
                newRow.DataSottoscrizione = currRow["dataDiSottoscrizioni"].ToString();
                newRow.Descrizione = currRow["descrizione"].ToString();
                // Convert.ToDecimal throws on a DBNull controvalore, so the query must supply a
                // value on every row.
                newRow.Controvalore = Convert.ToDecimal(currRow["controvalore"]);
                //CreditRiskString
                if (currRow["CreditRiskString"] != System.DBNull.Value)
                    newRow.CreditRisk = currRow["CreditRiskString"].ToString();
                else
                    newRow.CreditRisk = UtilityBusinessLayer.GetRiskCreditEmitClassName(currRow["CreditRiskEmit"].ToString());

                newRow.VarProxato = currRow["ProdNonInCatalogo"].ToString();

                // Copertura is assigned only for a non-empty value; otherwise the column keeps its
                // default.
                if (!string.IsNullOrEmpty(currRow["Copertura_Totale"].ToString()))
                    newRow.Copertura = currRow["Copertura_Totale"].ToString();

                ds.Prodotti.AddProdottiRow(newRow);

                #endregion

                #region parte del totale
                //gestisco il passaggio delle due tipologie di prodotto
                if (tipoProdottoCurrent != currRow["tipoProdotto"].ToString().Trim().ToUpper())
                {

                    DataSetS162.ProdottiTotaleRow newRowTotale = ds.ProdottiTotale.NewProdottiTotaleRow();
                    
                    tipoProdottoCurrent = currRow["tipoProdotto"].ToString().Trim().ToUpper();
                    newRowTotale.TipoProdotto = currRow["tipoProdotto"].ToString().Trim().ToUpper();
                    
                    // The totals are read from the first row of each group, so the aggregate
                    // columns must be repeated on every row of that group.
                    newRowTotale.Controvalore = Convert.ToDecimal(currRow["TotaleCTV"]);
                    
                    if (currRow["totaleVersatoNettoString"] != System.DBNull.Value)
                        newRowTotale.Versato = currRow["totaleVersatoNettoString"].ToString();
                    else
                        newRowTotale.Versato = ff.ConvertNum(currRow["totaleVersatoNetto"]);

                    if (currRow["TotaleMinusString"] != System.DBNull.Value)
                        newRowTotale.MinusPlus = currRow["TotaleMinusString"].ToString();
                    else
                        newRowTotale.MinusPlus = ff.ConvertNum(currRow["TotaleMinus"]);

                    if (currRow["totaleVarString"] != System.DBNull.Value)
                        newRowTotale.Var = currRow["totaleVarString"].ToString();
                    else
                        newRowTotale.Var = ff.ConvertNum(currRow["totaleVar"]);

                    // Both sides are upper-cased, so the match ignores case. That one type is
                    // labelled "TOTALE TITOLI", and any other type such as "Fondi" becomes "TOTALE
                    // FONDI".
                    if (tipoProdottoCurrent.ToUpper() == "Prodotti di Tipo amministrato (escluso C/C)".ToUpper())
                        newRowTotale.Totale = "TOTALE TITOLI";
                    else
                        newRowTotale.Totale = "TOTALE " + tipoProdottoCurrent.ToUpper();

                    ds.ProdottiTotale.AddProdottiTotaleRow(newRowTotale);
                }
                #endregion
            }

            data.DatiSezione = ds;
            // Esito counts only detail rows, not totals; an empty query yields 0 and no total
            // rows.
            data.Esito = ds.Prodotti.Rows.Count;
            return data;
        }
        #endregion
    }
}
