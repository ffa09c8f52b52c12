/*
 * Builds the data set for a report section that lists products by need area and project. Rows come
 * from SectionManager and are filtered by the configured project ordering and by the thread's area
 * and project. For each matching row the code adds one ProdottiAreeBisogno product row, and it
 * adds a ProdottiTotale header row whenever the need area or project changes. Most values use a
 * preformatted string column when one is present, and otherwise format the numeric column with
 * FormatNum. For some contracts, isSavingMap calls a stored procedure to decide whether the
 * SavingMap image is attached.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    public class DSS43BISProdottiAreeBisogno : IDataSection
    {
        /// <summary>
        /// Can only be written through the setter. It must be set before getDataSection, because
        /// its value is placed directly into the row filter expression.
        /// </summary>
        int? _ordinamentoProgettoPerAreeMonitorate = null;
        public int? OrdinamentoProgettoPerAreeMonitorate
        {
            set { _ordinamentoProgettoPerAreeMonitorate = value; }
        }

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                DataSectionResult dataSectionResult = new DataSectionResult();

                DataSetS43BIS DataSetResult = new DataSetS43BIS();

                DataSetS43BIS.ProdottiAreeBisognoRow rowProdAreaBisogno;
                DataSetS43BIS.ProdottiTotaleRow rowProdTotale;
                
                FormatNum convertFml = new FormatNum();
                string needArea = String.Empty, nomeProgetto = String.Empty;
                DataSetResult.ProdottiAreeBisogno.Columns["Controvalore"].Caption = "Controvalore <br> € &nbsp; &nbsp; &nbsp; &nbsp;";

                DataTable dtOrder= SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                // The project name has its apostrophes doubled so the quoted literal in the
                // DataTable filter expression stays well formed.
                DataRow[] drOrders = dtOrder.Select("ORDINAMENTO_PROGETTO =" + _ordinamentoProgettoPerAreeMonitorate + " and needarea='" + dataThread.Area + "' And nome_progetto='" + dataThread.Progetto.Replace("'","''") + "'");
              
                // Takes the distinct needarea/nome_progetto pairs from the whole unfiltered table,
                // so numperNA counts how many projects exist under the 'Inv' area in the dossier.
                DataTable dtUniqueNeedArea = dtOrder.DefaultView.ToTable(true, "needarea","nome_progetto");
                DataRow[] drNeedArea = dtUniqueNeedArea.Select(" needarea = 'Inv'");
                int numperNA = drNeedArea.Length;
                foreach (DataRow row in drOrders)
                {
                    // The filter already fixes the area and project. So this usually fires only on
                    // the first row and produces a single total row per call.
                    if (needArea != row["needarea"].ToString() ||  nomeProgetto!=row["nome_progetto"].ToString())
                    {
                        rowProdTotale = DataSetResult.ProdottiTotale.NewProdottiTotaleRow();
                        rowProdTotale.AreaBisogno = row["needareades"].ToString();

                        // Sets the label for the total row. An 'na' area gives "TOTALE RISORSE"
                        // plus the description. An 'inv' area shows the area description only when
                        // it has exactly one project with the default investment-project name, and
                        // the project name otherwise. Any other area gives "TOTALE" plus the
                        // description.
                        if (row["needarea"].ToString().ToLower() == "na")
                            rowProdTotale.Totale = "TOTALE RISORSE " + row["needareades"].ToString().ToUpper();
                        else if (row["needarea"].ToString().ToLower() == "inv")
                        {
                            if (numperNA == 1 && row["nome_progetto"].ToString().ToLower() =="progetto investimento")
                                rowProdTotale.Totale = "TOTALE " + row["needareades"].ToString().ToUpper();
                            else
                                rowProdTotale.Totale = "TOTALE " + row["nome_progetto"].ToString().ToUpper();
                        }
                        else
                            rowProdTotale.Totale = "TOTALE " + row["needareades"].ToString().ToUpper();


                        rowProdTotale.Progetto = row["nome_progetto"].ToString();
                        rowProdTotale.CodiceAreaBisogno = row["needarea"].ToString();
                        // Investment totals come from the per-project columns
                        // (somma_controval_need_prog, var_need_prog), while other areas use the
                        // per-area columns.
                        if (row["needarea"].ToString().ToLower() == "inv")
                        {
                            rowProdTotale.Controvalore = Convert.ToDecimal(row["somma_controval_need_prog"]);
                            // A non-null preformatted string wins over formatting the numeric
                            // variance.
                            if (row["var_need_progString"] != DBNull.Value)
                                rowProdTotale.Var = row["var_need_progString"].ToString();
                            else
                                rowProdTotale.Var = convertFml.ConvertNum(row["var_need_prog"]);
                        }
                        else
                        {
                            rowProdTotale.Controvalore = Convert.ToDecimal(row["somma_controval_needarea"]);
                            if (row["var_needareaString"] != DBNull.Value)
                                rowProdTotale.Var = row["var_needareaString"].ToString();
                            else
                                rowProdTotale.Var = convertFml.ConvertNum(row["var_needarea"]);
                        }
                        
                        DataSetResult.ProdottiTotale.AddProdottiTotaleRow(rowProdTotale);
                        
                    }
                    // Remembers this row's key so the next row can detect a group change. The
                    // product row below also reads nomeProgetto from it.
                    needArea = row["needarea"].ToString();
                    nomeProgetto = row["nome_progetto"].ToString();

                   
                    rowProdAreaBisogno = DataSetResult.ProdottiAreeBisogno.NewProdottiAreeBisognoRow();
                    rowProdAreaBisogno.AreaBisogno = row["needareades"].ToString();
                    //Inserito per differenziare i vari progetti, quando in un dossier c'è più di un progetto
                    rowProdAreaBisogno.Progetto = nomeProgetto;                  
                    rowProdAreaBisogno.CodiceAreaBisogno = row["needarea"].ToString();
                    rowProdAreaBisogno.DataAssociazione = row["dataAssociazione"].ToString();
                    rowProdAreaBisogno.Contratto = row["contrattoDossier"].ToString();
                    rowProdAreaBisogno.Descrizione = row["descrizione"].ToString();
                    rowProdAreaBisogno.Tipo_Prodotto = row["Tipo_Prodotto"].ToString();
                    // Empty means no image. The checks below replace it only for matching
                    // contracts.
                    rowProdAreaBisogno.__IMAGE_ = string.Empty;

                    // IndexOf > 0 matches only when the code appears after the first character.
                    // "VP" contracts of product type "CC" get the image directly. "FO" contracts
                    // need a database check, which runs once per such row.
                    if(rowProdAreaBisogno.Contratto.IndexOf("VP")>0 && rowProdAreaBisogno.Tipo_Prodotto.Trim() == "CC")
                        rowProdAreaBisogno.__IMAGE_ =  WebConfigParameter.getParameter("SavingMap");
                    else if (rowProdAreaBisogno.Contratto.IndexOf("FO") > 0)
                    {
                        if (isSavingMap(dataThread.Rete, dataThread.CodiceFiscale.Trim(), rowProdAreaBisogno.Contratto.Trim(), dataThread.Periodico))
                            rowProdAreaBisogno.__IMAGE_ = WebConfigParameter.getParameter("SavingMap");
                    }
                    
                    rowProdAreaBisogno.Controvalore = Convert.ToDecimal(row["controvalore"]);
                    if (row["varProdottoString"] != DBNull.Value)
                        rowProdAreaBisogno.Var = row["varProdottoString"].ToString();
                    else
                        rowProdAreaBisogno.Var = convertFml.ConvertNum(row["varProdotto"]);

                    // When there is no preformatted credit risk, the emitter code is mapped to a
                    // class name by UtilityBusinessLayer.
                    if (row["CreditRiskString"] != DBNull.Value)
                        rowProdAreaBisogno.CreditRisk = row["CreditRiskString"].ToString();
                    else
                        rowProdAreaBisogno.CreditRisk = UtilityBusinessLayer.GetRiskCreditEmitClassName(row["CreditRiskEmit"].ToString());

                    rowProdAreaBisogno.PerformanceYTD = convertFml.ConvertNum(row["PerformanceYTD"]);
                    rowProdAreaBisogno.PerformanceDS = convertFml.ConvertNum(row["performanceDS"]);
                    // These two columns invert the usual pattern: the string column is used only
                    // when the numeric column is DBNull.
                    rowProdAreaBisogno.VersatoNetto = ((row["VersatoNetto"] == DBNull.Value) ? row["VersatoNettoString"].ToString() : convertFml.ConvertNum(row["VersatoNetto"]));
                    rowProdAreaBisogno.UtilePerdita = ((row["MinusPlusValenza"] == DBNull.Value) ? row["MinusPlusValenzaString"].ToString() : convertFml.ConvertNum(row["MinusPlusValenza"]));
                    rowProdAreaBisogno.CodiceAreaBisogno = row["needarea"].ToString();

                    // The description is matched as a case-insensitive substring under the current
                    // culture. Any hit overwrites the Controvalore already set above with the
                    // fixed value 999999999999.
                    if (rowProdAreaBisogno.Descrizione.IndexOf("B MARCHE-2015 SUB TV", 0, StringComparison.CurrentCultureIgnoreCase) != -1
                     || rowProdAreaBisogno.Descrizione.IndexOf("BCA MARCHE FRN 16", 0, StringComparison.CurrentCultureIgnoreCase) != -1
                     || rowProdAreaBisogno.Descrizione.IndexOf("B MARCHE 18 6% SUB", 0, StringComparison.CurrentCultureIgnoreCase) != -1
                     || rowProdAreaBisogno.Descrizione.IndexOf("B MARCHE 12/18 6%", 0, StringComparison.CurrentCultureIgnoreCase) != -1
                     || rowProdAreaBisogno.Descrizione.IndexOf("BCA MARCHE FRN 17", 0, StringComparison.CurrentCultureIgnoreCase) != -1
                     || rowProdAreaBisogno.Descrizione.IndexOf("BP ETRURIA-16 STUSUB", 0, StringComparison.CurrentCultureIgnoreCase) != -1
                     || rowProdAreaBisogno.Descrizione.IndexOf("BP ETRURIA 17 SUB TV", 0, StringComparison.CurrentCultureIgnoreCase) != -1
                     || rowProdAreaBisogno.Descrizione.IndexOf("B ETRURIA 18 3,5%SUB", 0, StringComparison.CurrentCultureIgnoreCase) != -1
                     || rowProdAreaBisogno.Descrizione.IndexOf("B ETRURIA 13-23 5%", 0, StringComparison.CurrentCultureIgnoreCase) != -1
                     || rowProdAreaBisogno.Descrizione.IndexOf("BP ETRUR 16 STDW SUB", 0, StringComparison.CurrentCultureIgnoreCase) != -1
                     || rowProdAreaBisogno.Descrizione.IndexOf("BP ETRURIA 17 SUB SU", 0, StringComparison.CurrentCultureIgnoreCase) != -1
                     || rowProdAreaBisogno.Descrizione.IndexOf("CRCHIETI-16 STUP SUB", 0, StringComparison.CurrentCultureIgnoreCase) != -1
                     || rowProdAreaBisogno.Descrizione.IndexOf("CR FERRARA-16 TV SUB", 0, StringComparison.CurrentCultureIgnoreCase) != -1
                     || rowProdAreaBisogno.Descrizione.IndexOf("CR FERRARA-17 TV SUB", 0, StringComparison.CurrentCultureIgnoreCase) != -1)
                    {
                        rowProdAreaBisogno.Controvalore = 999999999999;
                    }
                    // The choice uses the current row's area. Coverage is left unset when the
                    // string column is empty, and there is no numeric fallback.
                    if (needArea.ToLower()=="inv")
                    {
                        if (!string.IsNullOrEmpty(row["copertura_need_progString"].ToString()))
                            rowProdAreaBisogno.Copertura = row["copertura_need_progString"].ToString();
                    
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(row["copertura_needareaString"].ToString()))
                            rowProdAreaBisogno.Copertura = row["copertura_needareaString"].ToString();
                    }
                    DataSetResult.ProdottiAreeBisogno.AddProdottiAreeBisognoRow(rowProdAreaBisogno);
                    
                }
                dataSectionResult.DatiSezione = DataSetResult;
                // Esito is the number of product rows, so it is 0 when the filter matched nothing.
                dataSectionResult.Esito = DataSetResult.ProdottiAreeBisogno.Rows.Count;
                return dataSectionResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Picks the periodic or standard schema from pPeriodico and passes network, tax code and
        /// contract as parameters. It returns false only for a null or empty result, or when the
        /// first cell's text is "0". Any other text, including an empty string from DBNull, returns
        /// true.
        /// </summary>
        public bool isSavingMap(string pRete,string pCodFis,string pContratto,bool pPeriodico)
        {
            List<Parametro> listParameters = new List<Parametro>()
                { new Parametro{Direction=System.Data.ParameterDirection.Input, DbType=System.Data.DbType.String, ParameterName="Rete", Value=pRete }
                 ,new Parametro{Direction=System.Data.ParameterDirection.Input, DbType=System.Data.DbType.String, ParameterName="CodFis", Value=pCodFis }
                 ,new Parametro{Direction=System.Data.ParameterDirection.Input, DbType=System.Data.DbType.String, ParameterName="CodConf", Value= pContratto }
            };
            string storedName = "";
            if (pPeriodico)
                storedName = "[C6MartPeriodico].[PL_SavingMap]";
            else
                storedName = "[C6Mart].[PL_SavingMap]";
            DataAccessLayer.DataAccessDE db = new DataAccessLayer.DataAccessDE(DBProvider.SqlServer);

            DataTable dtResult = db.ExecuteDataTableStoredProcedure(DBProvider.SqlServer, storedName, listParameters);

            if (dtResult == null || dtResult.Rows.Count == 0)
                return false;

            if (dtResult.Rows[0][0].ToString() == "0")
                return false;
            else
                return true;
        }
    }
}
