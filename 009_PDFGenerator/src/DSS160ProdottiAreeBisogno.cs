/*
 * Builds the products-by-need-area section. One ordered query result is walked once. A
 * ProdottiTotale row is emitted each time needarea changes, a DettaglioProgetti row each time an
 * "Inv" row starts a new project, and every row becomes a ProdottiAreeBisogno product row. When
 * dataThread.Periodico is set, a new project is spotted by ORDINAMENTO_PROGETTO or name; otherwise
 * by name only. Two more stored procedures, chosen by Periodico, fill the current-account and
 * self-line tables, and isSavingMap decides through the database whether some products get the
 * image parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PDFGenerator;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using DataAccessLayer;


public class DSS160ProdottiAreeBisogno:IDataSection
{
    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
    {
        try
        {
            DataSectionResult dataSection = new DataSectionResult();
            FormatNum formatNum = new FormatNum();
            // These hold the previous row's area, project name and ordering. Starting empty makes
            // the first row open a new area, and an area that reappears after another gets a
            // second total row, so grouping depends on the query's order.
            string areaBisogno = String.Empty;
            string progetto = String.Empty;
            string ORDINAMENTO_PROGETTO = String.Empty;

            DataSetS160 dsResult = new DataSetS160();
            #region Prodotti_Aree_Bisogno
                dsResult.ProdottiAreeBisogno.Columns["Controvalore"].Caption = "Controvalore <br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
                DataTable ds = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                foreach (DataRow dr in ds.Rows)
                {
                    DataSetS160.ProdottiAreeBisognoRow newRow = dsResult.ProdottiAreeBisogno.NewProdottiAreeBisognoRow();
                    
                    if (areaBisogno != dr["needarea"].ToString())
                    {

                        DataSetS160.ProdottiTotaleRow newRowProdottiTotale = dsResult.ProdottiTotale.NewProdottiTotaleRow();
                        newRowProdottiTotale.AreaBisogno = dr["needareades"].ToString();
                        // Area code "na", in any case, gets the "TOTALE RISORSE " prefix; others
                        // get "TOTALE ". For example, needareades "Investimento" gives "TOTALE
                        // INVESTIMENTO".
                        if (dr["needarea"].ToString().ToLower() == "na")
                            newRowProdottiTotale.Totale = "TOTALE RISORSE " + dr["needareades"].ToString().ToUpper();
                        else
                            newRowProdottiTotale.Totale = "TOTALE " + dr["needareades"].ToString().ToUpper();
                            newRowProdottiTotale.CodiceAreaBisogno = dr["needarea"].ToString();
                            newRowProdottiTotale.Controvalore = Convert.ToDecimal(dr["somma_controval_needarea"]);
                            // A preformatted string column takes precedence, and only when it is
                            // null is the numeric column passed through FormatNum.ConvertNum.
                            // Project and product Var follow the same pattern.
                            if(dr["var_needareaString"]!=DBNull.Value)
                                newRowProdottiTotale.Var = dr["var_needareaString"].ToString();
                            else
                                newRowProdottiTotale.Var = formatNum.ConvertNum(dr["var_needarea"]);
                            dsResult.ProdottiTotale.AddProdottiTotaleRow(newRowProdottiTotale);
                        }
                    areaBisogno = dr["needarea"].ToString();

                    #region Dettaglio_Progetti
                        if (dataThread.Periodico)
                        {
                            // In periodic mode a change of ORDINAMENTO_PROGETTO opens a project
                            // row, and with the same ordering a change of name still does. Two
                            // projects A and B that share ordering "1" therefore give two rows.
                            if (areaBisogno == "Inv" && ORDINAMENTO_PROGETTO != dr["ORDINAMENTO_PROGETTO"].ToString())
                            {
                                DataSetS160.DettaglioProgettiRow rowDettaglioProgetti = dsResult.DettaglioProgetti.NewDettaglioProgettiRow();
                                rowDettaglioProgetti.NomeProgetto = dr["nome_progetto"].ToString();
                                rowDettaglioProgetti.Controvalore = Convert.ToDecimal(dr["somma_controval_need_prog"]);
                                rowDettaglioProgetti.OrdinamentoProgetto = dr["ORDINAMENTO_PROGETTO"].ToString();
                                if (dr["var_need_progString"] != DBNull.Value)
                                    rowDettaglioProgetti.Var = dr["var_need_progString"].ToString();
                                else
                                    rowDettaglioProgetti.Var = formatNum.ConvertNum(dr["var_need_prog"]);
                                dsResult.DettaglioProgetti.AddDettaglioProgettiRow(rowDettaglioProgetti);
                            }
                            else
                            {
                                if (areaBisogno == "Inv" && progetto != dr["nome_progetto"].ToString())
                                {
                                    DataSetS160.DettaglioProgettiRow rowDettaglioProgetti = dsResult.DettaglioProgetti.NewDettaglioProgettiRow();
                                    rowDettaglioProgetti.NomeProgetto = dr["nome_progetto"].ToString();
                                    rowDettaglioProgetti.Controvalore = Convert.ToDecimal(dr["somma_controval_need_prog"]);
                                    rowDettaglioProgetti.OrdinamentoProgetto = dr["ORDINAMENTO_PROGETTO"].ToString();
                                    if (dr["var_need_progString"] != DBNull.Value)
                                        rowDettaglioProgetti.Var = dr["var_need_progString"].ToString();
                                    else
                                        rowDettaglioProgetti.Var = formatNum.ConvertNum(dr["var_need_prog"]);
                                    dsResult.DettaglioProgetti.AddDettaglioProgettiRow(rowDettaglioProgetti);
                                }
                            }
                        }
                        else
                        {
                            // In non-periodic mode only a change of project name opens a project
                            // row, and OrdinamentoProgetto is left unset.
                            if (areaBisogno == "Inv" && progetto != dr["nome_progetto"].ToString())
                            {
                                DataSetS160.DettaglioProgettiRow rowDettaglioProgetti = dsResult.DettaglioProgetti.NewDettaglioProgettiRow();
                                rowDettaglioProgetti.NomeProgetto = dr["nome_progetto"].ToString();
                                rowDettaglioProgetti.Controvalore = Convert.ToDecimal(dr["somma_controval_need_prog"]);
                                if (dr["var_need_progString"] != DBNull.Value)
                                    rowDettaglioProgetti.Var = dr["var_need_progString"].ToString();
                                else
                                    rowDettaglioProgetti.Var = formatNum.ConvertNum(dr["var_need_prog"]);
                                dsResult.DettaglioProgetti.AddDettaglioProgettiRow(rowDettaglioProgetti);
                            }
                            else
                            {
                                if (areaBisogno == "Inv" && progetto != dr["nome_progetto"].ToString())
                                {
                                    DataSetS160.DettaglioProgettiRow rowDettaglioProgetti = dsResult.DettaglioProgetti.NewDettaglioProgettiRow();
                                    rowDettaglioProgetti.NomeProgetto = dr["nome_progetto"].ToString();
                                    rowDettaglioProgetti.Controvalore = Convert.ToDecimal(dr["somma_controval_need_prog"]);
                                    if (dr["var_need_progString"] != DBNull.Value)
                                        rowDettaglioProgetti.Var = dr["var_need_progString"].ToString();
                                    else
                                        rowDettaglioProgetti.Var = formatNum.ConvertNum(dr["var_need_prog"]);
                                    dsResult.DettaglioProgetti.AddDettaglioProgettiRow(rowDettaglioProgetti);
                                }
                            }
                        }
                    #endregion

                        // The trackers are updated only after the detail check, so that check
                        // compares against the previous row.
                        if (dataThread.Periodico)
                         ORDINAMENTO_PROGETTO = dr["ORDINAMENTO_PROGETTO"].ToString();
                    progetto = dr["nome_progetto"].ToString();
                    if (dataThread.Periodico)
                        newRow.OrdinamentoProgetto = dr["ORDINAMENTO_PROGETTO"].ToString();
                    newRow.AreaBisogno = dr["needareades"].ToString();
                    newRow.Progetto = progetto;
                    newRow.CodiceAreaBisogno = dr["needarea"].ToString();
                    newRow.DataSottoscrizione = dr["dataSottoscrizione"].ToString();
                    newRow.Contratto = dr["contrattoDossier"].ToString();
                    newRow.Descrizione = dr["descrizione"].ToString();
                    newRow.Tipo_Prodotto = dr["Tipo_Prodotto"].ToString();
                    newRow.__IMAGE_ = string.Empty;
                    // IndexOf > 0 requires the code after the first character, so a contract
                    // beginning with "VP" does not match. The image path comes from the
                    // "SavingMap" configuration parameter.
                    if (newRow.Contratto.IndexOf("VP") > 0 && newRow.Tipo_Prodotto.Trim() == "CC")
                        newRow.__IMAGE_ = WebConfigParameter.getParameter("SavingMap");
                    else
                    {
                        // Contracts containing "FO" trigger one database query per product row
                        // through isSavingMap.
                        if (newRow.Contratto.IndexOf("FO") > 0)
                        {
                            if (isSavingMap(dataThread.Rete, dataThread.CodiceFiscale.Trim(), newRow.Contratto.Trim(), dataThread.Periodico))
                                newRow.__IMAGE_ = WebConfigParameter.getParameter("SavingMap");
                        }
                    }
                    newRow.Controvalore = Convert.ToDecimal(dr["controvalore"]);
                    if(dr["varProdottoString"]!=DBNull.Value)
                        newRow.Var = dr["varProdottoString"].ToString();
                    else
                        newRow.Var = formatNum.ConvertNum(dr["varProdotto"]);
                    // Without a preformatted credit risk string, the emitter code is turned into a
                    // class name by UtilityBusinessLayer.
                    if(dr["CreditRiskString"]!=DBNull.Value)
                        newRow.CreditRisk = dr["CreditRiskString"].ToString();
                    else
                        newRow.CreditRisk = UtilityBusinessLayer.GetRiskCreditEmitClassName(dr["CreditRiskEmit"].ToString());
                    newRow.PerformanceYTD = formatNum.ConvertNum(dr["PerformanceYTD"]);
                    newRow.PerformanceDS = formatNum.ConvertNum(dr["performanceDS"]);
                    newRow.CodiceAreaBisogno = dr["needarea"].ToString();
                    // A null column converts to an empty string, so Copertura is set only when
                    // text is present.
                    if (!string.IsNullOrEmpty(dr["copertura_needareaString"].ToString()))
                        newRow.Copertura = dr["copertura_needareaString"].ToString();
                    // For these specific descriptions the value just read is replaced by the fixed
                    // 999999999999.
                    if (newRow.Descrizione == "CR FERRARA-16 TV SUB" || newRow.Descrizione == "B MARCHE-2015 SUB TV" || newRow.Descrizione == "BCA MARCHE FRN 16" || newRow.Descrizione == "B MARCHE 18 6% SUB" || newRow.Descrizione == "B MARCHE 12/18 6%" || newRow.Descrizione == "BCA MARCHE FRN 17" || newRow.Descrizione == "BP ETRURIA-16 STUSUB" || newRow.Descrizione == "BP ETRURIA 17 SUB TV" || newRow.Descrizione == "B ETRURIA 18 3,5%SUB" || newRow.Descrizione == "B ETRURIA 13-23 5%" || newRow.Descrizione == "BP ETRUR 16 STDW SUB" || newRow.Descrizione == "BP ETRURIA 17 SUB SU" || newRow.Descrizione == "CRCHIETI-16 STUP SUB" || newRow.Descrizione == "CR FERRARA-17 TV SUB") 
                        {
                          newRow.Controvalore = Convert.ToDecimal(999999999999);  
                    }
                        dsResult.ProdottiAreeBisogno.AddProdottiAreeBisognoRow(newRow);
                }
                #endregion

                #region ContoCorrente
                    DataTable dsContoCorrenteEltara = null;
                    // The periodic flag selects the schema of the current-account procedure; the
                    // self-line procedure below is chosen the same way.
                    if (dataThread.Periodico)
                        dsContoCorrenteEltara = SectionManager.GetDataSection(tabelleSessione, "[C6MartPeriodico].[PL_S43ContoCorrenteBF]", dataThread);
                    else
                        dsContoCorrenteEltara = SectionManager.GetDataSection(tabelleSessione, "[C6Mart].[PL_S43ContoCorrenteBF]", dataThread);
                    foreach (DataRow dr in dsContoCorrenteEltara.Rows)
                    {
                        DataSetS160.ContoCorrenteRow newRowContoCorrente = dsResult.ContoCorrente.NewContoCorrenteRow();
                        newRowContoCorrente.Data = dr["datadiSottoscrizione"].ToString();
                        newRowContoCorrente.Numero = dr["conto"].ToString();
                        // Null balances leave the field unset. Non-null ones are parsed from their
                        // string form with decimal.Parse, which follows the current culture.
                        if (dr["ControValore"] != DBNull.Value)
                            newRowContoCorrente.SaldoContabile = decimal.Parse(dr["ControValore"].ToString());
                        if (dr["SALDO_DISPONIBILE"] != DBNull.Value)
                            newRowContoCorrente.SaldoDisponibile = decimal.Parse(dr["SALDO_DISPONIBILE"].ToString());
                        // Every account gets the same fixed credit risk and Var text.
                        newRowContoCorrente.CreditRisk = "n.a.";
                        newRowContoCorrente.Var = "0.00";
                        dsResult.ContoCorrente.AddContoCorrenteRow(newRowContoCorrente);
                    }
                #endregion

                #region Linea Self
                    DataTable dsLineaSelfEltara=null;
                if (dataThread.Periodico)
                    dsLineaSelfEltara = SectionManager.GetDataSection(tabelleSessione, "[C6MartPeriodico].[PL_S43LineaSelfBF]", dataThread);
                else
                dsLineaSelfEltara= SectionManager.GetDataSection(tabelleSessione, "[C6Mart].[PL_S43LineaSelfBF]", dataThread);
                    foreach (DataRow dr in dsLineaSelfEltara.Rows)
                    {
                        DataSetS160.LineaSelfRow newRowLineaself = dsResult.LineaSelf.NewLineaSelfRow();
                        newRowLineaself.NumContratto = dr["NumContratto"].ToString();
                        // Null values stay unset, as for current accounts.
                        if (dr["ControValore"] != DBNull.Value)
                            newRowLineaself.ControValore = decimal.Parse(dr["ControValore"].ToString());
                        newRowLineaself.DataSott = dr["DataSott"].ToString();
                        newRowLineaself.NomeProdotto = dr["NomeProdotto"].ToString();
                        newRowLineaself.CodInterno = dr["CodInterno"].ToString();
                        newRowLineaself.CodSottoprodotto = dr["CodSottoprodotto"].ToString();
                        dsResult.LineaSelf.AddLineaSelfRow(newRowLineaself);
                    }

                #endregion

            dataSection.DatiSezione = dsResult;
                
            // Esito counts product rows only, so accounts and self lines alone report zero.
            dataSection.Esito = dsResult.ProdottiAreeBisogno.Rows.Count;
            return dataSection;

        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Passes Rete, CodFis and CodConf as string inputs to PL_SavingMap in the periodic or standard
    /// schema. It returns false for a null or empty result or a first cell of "0". Any other first
    /// cell returns true, including other numbers and a null cell, whose string form is empty.
    /// </summary>
    public bool isSavingMap(string pRete, string pCodFis, string pContratto, bool pPeriodico)
    {
        List<Parametro> par = new List<Parametro>() { 	
			new Parametro(){Direction = ParameterDirection.Input,
							DbType = DbType.String,
							ParameterName = "Rete",
							Value = pRete}, 
			new Parametro(){Direction = ParameterDirection.Input,
							DbType = DbType.String,
							ParameterName = "CodFis",
							Value = pCodFis},
			new Parametro(){Direction = ParameterDirection.Input,
							DbType = DbType.String,
							ParameterName = "CodConf",
							Value = pContratto}
		};
        string storeProc = ""; 

        if (pPeriodico)
            storeProc = "[C6MartPeriodico].[PL_SavingMap]";
        else
            storeProc = "[C6Mart].[PL_SavingMap]";

        // A new DataAccessDE is created on every call, so each matching product row runs its own
        // query.
        DataAccessDE dataAccess = new DataAccessDE(DBProvider.SqlServer); 
        DataTable tab = dataAccess.ExecuteDataTableStoredProcedure(DBProvider.SqlServer, storeProc, par);
        if (tab == null || tab.Rows.Count == 0)
            return false;
        else
        {
            if (tab.Rows[0][0].ToString() == "0")
                return false;
            else
                return true;
        }
    }
}
