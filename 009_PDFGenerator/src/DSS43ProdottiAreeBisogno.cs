/*
 * Builds the data set for a section that lists the customer's products grouped by need area, along
 * with its current-account and self-line sub-tables. getDataSection reads the main query through
 * SectionManager and walks its rows once. For each input row it emits a product row, and it adds a
 * total row whenever the need-area code changes. For the area coded "Inv" it also adds a project
 * detail row whenever the project changes. Two fixed stored procedures then fill the
 * current-account and self-line tables, each taken from the periodic or the standard schema
 * according to dataThread.Periodico. isSavingMap is called for product rows whose contract
 * contains "FO", to decide whether an image name is attached.
 */
using System;
using System.Collections.Generic;
using PDFGenerator;
using PDFGenerator.BusinessLayer.DataSection;
using DataAccessLayer;
using PDFGenerator.BusinessLayer;
using System.Web;
using System.Data;


public class DSS43ProdottiAreeBisogno : IDataSection
{
    #region IDataSection Members
    /// <summary>
    /// Returns the filled DataSetS43 in DatiSezione and, as Esito, the number of product rows only;
    /// rows in the current-account and self-line tables are not counted. Decimal columns are read
    /// with Convert.ToDecimal, so a DBNull in any of them raises InvalidCastException, which the
    /// catch block rethrows.
    /// </summary>
    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
    {
        try
        {
            DataSectionResult risul = new DataSectionResult();
            FormatNum fn = new FormatNum();

            // These hold the previous input row's values and start empty. Comparing each row
            // against them is how group changes are detected, so the query must return rows
            // already grouped by need area and project.
            string areaBisogno = string.Empty;
            string progetto = string.Empty;
            string ordinamentoProgetto = string.Empty;

            DataSetS43 ds = new DataSetS43();

            // The column caption carries HTML markup, a line break and non-breaking spaces, and is
            // set on the fresh data set before any rows are added.
            ds.ProdottiAreeBisogno.Columns["Controvalore"].Caption = "Controvalore <br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";

            DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

            foreach (DataRow sm in dt.Rows)
            {
                DataSetS43.ProdottiAreeBisognoRow dr = ds.ProdottiAreeBisogno.NewProdottiAreeBisognoRow();

                // A total row is appended whenever the need-area code differs from the previous
                // row's, so the per-area sums must already be present on every input row. For
                // example, codes A, A, B, A produce three total rows, one for each run.
                if (areaBisogno != sm["needarea"].ToString())
                {
                    DataSetS43.ProdottiTotaleRow drTotal = ds.ProdottiTotale.NewProdottiTotaleRow();
                    drTotal.AreaBisogno = sm["needareades"].ToString();

                    // The "na" code is matched case-insensitively and gets a different label
                    // prefix. Every other code uses "TOTALE" followed by the upper-cased
                    // description.
                    if (sm["needarea"].ToString().ToLower() == "na")
                        drTotal.Totale = "TOTALE RISORSE " + sm["needareades"].ToString().ToUpper();
                    else
                        drTotal.Totale = "TOTALE " + sm["needareades"].ToString().ToUpper();
                    drTotal.CodiceAreaBisogno = sm["needarea"].ToString();
                    drTotal.Controvalore = Convert.ToDecimal(sm["somma_controval_needarea"]);

                    // Preformatted text from the query takes precedence, and FormatNum formats the
                    // numeric value only when that text is null. The same rule is repeated for
                    // every Var and CreditRisk pair below.
                    if (sm["var_needareaString"] != DBNull.Value)
                        drTotal.Var = sm["var_needareaString"].ToString();
                    else
                        drTotal.Var = fn.ConvertNum(sm["var_needarea"]);

                    ds.ProdottiTotale.AddProdottiTotaleRow(drTotal);
                }

                areaBisogno = sm["needarea"].ToString();

                // In periodic mode, a project detail row is added for the "Inv" area when either
                // the ordering key or the project name differs from the previous row; both
                // branches build the same row. The comparison uses the previous row's values even
                // across an area change, so the first "Inv" row produces a detail row only if its
                // project differs from the last row of the preceding area.
                if (dataThread.Periodico)
                {
                    if (areaBisogno == "Inv" && ordinamentoProgetto != sm["ORDINAMENTO_PROGETTO"].ToString())
                    {
                        DataSetS43.DettaglioProgettiRow _drDettaglioProgetti = ds.DettaglioProgetti.NewDettaglioProgettiRow();
                        _drDettaglioProgetti.NomeProgetto = sm["nome_progetto"].ToString();
                        _drDettaglioProgetti.Controvalore = Convert.ToDecimal(sm["somma_controval_need_prog"]);
                        _drDettaglioProgetti.OrdinamentoProgetto = sm["ORDINAMENTO_PROGETTO"].ToString(); ;

                        if (sm["var_need_progString"] != DBNull.Value)
                            _drDettaglioProgetti.Var = sm["var_need_progString"].ToString();
                        else
                            _drDettaglioProgetti.Var = fn.ConvertNum(sm["var_need_prog"]);
                        ds.DettaglioProgetti.AddDettaglioProgettiRow(_drDettaglioProgetti);
                    }
                    else if (areaBisogno == "Inv" && progetto != sm["nome_progetto"].ToString())
                    {
                        DataSetS43.DettaglioProgettiRow _drDettaglioProgetti = ds.DettaglioProgetti.NewDettaglioProgettiRow();
                        _drDettaglioProgetti.NomeProgetto = sm["nome_progetto"].ToString();
                        _drDettaglioProgetti.Controvalore = Convert.ToDecimal(sm["somma_controval_need_prog"]);
                        _drDettaglioProgetti.OrdinamentoProgetto = sm["ORDINAMENTO_PROGETTO"].ToString(); ;

                        if (sm["var_need_progString"] != DBNull.Value)
                            _drDettaglioProgetti.Var = sm["var_need_progString"].ToString();
                        else
                            _drDettaglioProgetti.Var = fn.ConvertNum(sm["var_need_prog"]);
                        ds.DettaglioProgetti.AddDettaglioProgettiRow(_drDettaglioProgetti);
                    }
                }
                else
                {
                    // Outside periodic mode only a change of project name triggers a detail row,
                    // and OrdinamentoProgetto is never set.
                    if (areaBisogno == "Inv" && progetto != sm["nome_progetto"].ToString())
                    {
                        DataSetS43.DettaglioProgettiRow _drDettaglioProgetti = ds.DettaglioProgetti.NewDettaglioProgettiRow();
                        _drDettaglioProgetti.NomeProgetto = sm["nome_progetto"].ToString();
                        _drDettaglioProgetti.Controvalore = Convert.ToDecimal(sm["somma_controval_need_prog"]);

                        if (sm["var_need_progString"] != DBNull.Value)
                            _drDettaglioProgetti.Var = sm["var_need_progString"].ToString();
                        else
                            _drDettaglioProgetti.Var = fn.ConvertNum(sm["var_need_prog"]);
                        ds.DettaglioProgetti.AddDettaglioProgettiRow(_drDettaglioProgetti);
                    }

                }

                // The ordering key is tracked only in periodic mode; otherwise it stays empty
                // throughout the loop.
                if (dataThread.Periodico)
                    ordinamentoProgetto = sm["ORDINAMENTO_PROGETTO"].ToString();

                progetto = sm["nome_progetto"].ToString();

                if (dataThread.Periodico)
                    dr.OrdinamentoProgetto = sm["ORDINAMENTO_PROGETTO"].ToString();

                dr.AreaBisogno = sm["needareades"].ToString();
                dr.Progetto = progetto;
                dr.CodiceAreaBisogno = sm["needarea"].ToString();
                dr.DataSottoscrizione = sm["dataSottoscrizione"].ToString();
                dr.Contratto = sm["contrattoDossier"].ToString();
                dr.Descrizione = sm["descrizione"].ToString();
                dr.Tipo_Prodotto = sm["Tipo_Prodotto"].ToString();


                dr.__IMAGE_ = string.Empty;
                // IndexOf(...) > 0 requires the marker to appear after the first character, so a
                // contract that starts with "VP" or "FO" does not match. "VP" contracts with
                // product type "CC" get the image directly. "FO" contracts need a database check
                // through isSavingMap, which costs one stored-procedure call per such row. In all
                // other cases __IMAGE_ stays empty.
                if (dr.Contratto.IndexOf("VP") > 0 && dr.Tipo_Prodotto.Trim() == "CC")
                    dr.__IMAGE_ = WebConfigParameter.getParameter("SavingMap");
                else if ((dr.Contratto.IndexOf("FO") > 0) && (isSavingMap(dataThread.Rete,dataThread.CodiceFiscale.Trim(),dr.Contratto.Trim(),dataThread.Periodico)))
                    dr.__IMAGE_ = WebConfigParameter.getParameter("SavingMap");

                dr.Controvalore = Convert.ToDecimal(sm["controvalore"]);

                if (sm["varProdottoString"] != DBNull.Value)
                    dr.Var = sm["varProdottoString"].ToString();
                else
                    dr.Var = fn.ConvertNum(sm["varProdotto"]);

                if (sm["CreditRiskString"] != DBNull.Value)
                    dr.CreditRisk = sm["CreditRiskString"].ToString();
                else
                    dr.CreditRisk = UtilityBusinessLayer.GetRiskCreditEmitClassName(sm["CreditRiskEmit"].ToString());

                dr.PerformanceYTD = fn.ConvertNum(sm["PerformanceYTD"]);
                dr.PerformanceDS = fn.ConvertNum(sm["performanceDS"]);
                dr.CodiceAreaBisogno = sm["needarea"].ToString();
                // Copertura keeps its default when the coverage text is empty or DBNull, because
                // DBNull.ToString() returns an empty string.
                if (!string.IsNullOrEmpty(sm["copertura_needareaString"].ToString()))
                    dr.Copertura = sm["copertura_needareaString"].ToString();
                ds.ProdottiAreeBisogno.AddProdottiAreeBisognoRow(dr);
            }

            //CONTO CORRENTE
            DataTable dtContoCorrente = null;

            // The current-account and self-line data come from fixed procedure names and ignore
            // querySql; only the schema changes with the periodic flag.
            if (dataThread.Periodico)
                dtContoCorrente = SectionManager.GetDataSection(tabelleSessione, "[C6MartPeriodico].[PL_S43ContoCorrenteBF]", dataThread);
            else
                dtContoCorrente = SectionManager.GetDataSection(tabelleSessione, "[C6Mart].[PL_S43ContoCorrenteBF]", dataThread);

            foreach (DataRow sm in dtContoCorrente.Rows)
            {
                DataSetS43.ContoCorrenteRow _drContoCorrente = ds.ContoCorrente.NewContoCorrenteRow();
                _drContoCorrente.Data = sm["datadiSottoscrizione"].ToString();
                _drContoCorrente.Numero = sm["conto"].ToString();

                // A null balance leaves its column unset. Any other value goes through
                // decimal.Parse on its string form, which follows the current culture.
                if (sm["ControValore"] != DBNull.Value)
                    _drContoCorrente.SaldoContabile = decimal.Parse(sm["ControValore"].ToString());

                if (sm["SALDO_DISPONIBILE"] != DBNull.Value)
                    _drContoCorrente.SaldoDisponibile = decimal.Parse(sm["SALDO_DISPONIBILE"].ToString());

                // Every current account gets the fixed credit-risk text and a zero Var string.
                _drContoCorrente.CreditRisk = "n.a.";
                _drContoCorrente.Var = "0.00";
                ds.ContoCorrente.AddContoCorrenteRow(_drContoCorrente);
            }
            //LINEA SELF
            DataTable dtLineaSelf = null;

            if (dataThread.Periodico)
                dtLineaSelf = SectionManager.GetDataSection(tabelleSessione, "[C6MartPeriodico].[PL_S43LineaSelfBF]", dataThread);
            else
                dtLineaSelf = SectionManager.GetDataSection(tabelleSessione, "[C6Mart].[PL_S43LineaSelfBF]", dataThread);

            foreach (DataRow sm in dtLineaSelf.Rows)
            {
                DataSetS43.LineaSelfRow _drLineaSelfBF = ds.LineaSelf.NewLineaSelfRow();

                _drLineaSelfBF.Numero = sm["NumContratto"].ToString();
                // ControValore is parsed here without a null check, so a DBNull becomes an empty
                // string and decimal.Parse throws FormatException.
                _drLineaSelfBF.SaldoContabile = decimal.Parse(sm["ControValore"].ToString());
                _drLineaSelfBF.Data = sm["DataSott"].ToString();
                _drLineaSelfBF.NomeProdotto = sm["NomeProdotto"].ToString();
                _drLineaSelfBF.CodInterno = sm["CodInterno"].ToString();
                _drLineaSelfBF.CodSottoprodotto = sm["CodSottoprodotto"].ToString();

                ds.LineaSelf.AddLineaSelfRow(_drLineaSelfBF);
            }



            risul.DatiSezione = ds;
            risul.Esito = ds.ProdottiAreeBisogno.Rows.Count;
            return risul;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
    #endregion

    /// <summary>
    /// Asks the periodic or the standard PL_SavingMap procedure whether the contract, identified by
    /// network, tax code and contract code, qualifies. It returns false when no table or no rows
    /// come back, or when the first column of the first row reads "0". Any other value, such as
    /// "1", returns true.
    /// </summary>
    public bool isSavingMap(string pRete, string pCodFis, string pContratto, bool pPeriodico)
    {
        List<Parametro> parameters = new List<Parametro>() 
            { 
                new Parametro()
                { 
                    Direction = ParameterDirection.Input, 
                    DbType = DbType.String, 
                    ParameterName = "Rete", 
                    Value = pRete 
                },
                new Parametro()
                { 
                    Direction = ParameterDirection.Input, 
                    DbType = DbType.String, 
                    ParameterName = "CodFis", 
                    Value = pCodFis
                },
                new Parametro()
                { 
                    Direction = ParameterDirection.Input, 
                    DbType = DbType.String, 
                    ParameterName = "CodConf", 
                    Value = pContratto
                }
            };
        
        string query = "";
        
        if(pPeriodico)
            query = "[C6MartPeriodico].[PL_SavingMap]";
        else
            query = "[C6Mart].[PL_SavingMap]";
    
        DataAccessDE dae = new DataAccessDE(DBProvider.SQL);
        DataTable dataTable = dae.ExecuteDataTableStoredProcedure(DBProvider.SQL, query,parameters);

        if ( dataTable == null || dataTable.Rows.Count == 0 )
            return false;
        else
        {
            if ( dataTable.Rows[0][0].ToString() == "0" )
                return false;
            else
                return true;
        }
    }
        

    
}
