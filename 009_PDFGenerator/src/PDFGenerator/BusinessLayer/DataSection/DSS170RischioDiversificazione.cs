/*
 * Assembles a market-risk and diversification section from three stored queries: a special-case
 * lookup, the main query and a profile-limit query, each in the schema chosen by
 * dataThread.Periodico. From the first one or three rows of the main query it fills three tables
 * of a new DataSetS170 in step: the highlighted positions, the client profile with its VaR
 * threshold, and the detailed table. It then adds a fixed "Limite massimo profilo" row and a
 * ResultSet row that says whether the coverage column should be shown. The special-case ID and the
 * report type change how VaR and complexity are printed, and any exception is logged and turns
 * into a null result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using NLog;

namespace PDFGenerator.BusinessLayer.DataSection
{
    public class DSS170RischioDiversificazione : IDataSection
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        private TipoReport _tiporeport;
        /// <summary>
        /// Stored on the instance only; getDataSection takes the report type from
        /// dataThread.TipoReport instead.
        /// </summary>
        public TipoReport TipoReport
        {
            get { return _tiporeport; }
            set { _tiporeport = value; }
        }

        /// <summary>
        /// Esito is the number of rows in RischioDiversificazione, so 0, 1 or 3; when the main
        /// query is empty, the dataset is returned with its tables empty.
        /// </summary>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                DataSectionResult dataSectionResult = new DataSectionResult();

                //Creo utilita di formattazione
                FormatNum fnFormatNum = new FormatNum();

                //Creo un dataset ad hoc 
                DataSetS170 dsDataSetS170 = new DataSetS170();

                //Valorizzo il dataset
                DataSetS170.RischioDiversificazioneRow drRischioDiversificazioneRow;
                DataSetS170.RischioPatrimonioFinanziarioRow drRischioPatrimonioFinanziarioRow;
                DataSetS170.RischioDiversificazioneTableRow drRischioDiversificazioneTableRow;

                //Controllo se ci sono eccezioni da fare sulla sezione PER IL PERIODICO!
                string sqCasiParticolari = dataThread.Periodico ? "[C6MartPeriodico].[PL_D_S178CasiParticolari]" : "[C6Mart].[PL_D_S178CasiParticolari]";
                int id_casoparticolare = 0;
                // Only the ID of the first special-case row is read, through a direct (int) cast,
                // so that column must hold an int; with no rows, id_casoparticolare stays 0 and no
                // special case applies.
                DataTable dtCasoParticolare = SectionManager.GetDataSection(tabelleSessione, sqCasiParticolari ,dataThread);
                if (dtCasoParticolare.Rows.Count > 0)
                    id_casoparticolare = (int)dtCasoParticolare.Rows[0]["ID"];

                    // Counts the extra asterisks for the limit row's complexity. It starts at 1
                    // for a DIAGNOSI report and 0 otherwise, and the loop sets it to 2 or 1 as
                    // soon as a row has a complexity other than "-".
                    int tipoRelazionediagnosi = 0;
                //Assegno se è un diagnosi metto "**" altrimenti "*" 
                if (dataThread.TipoReport.ToUpper().Equals("DIAGNOSI"))
                    tipoRelazionediagnosi = 1;

                // Captions are set on the column objects of the new dataset; only DIAGNOSI reports
                // get the starred countervalue caption.
                dsDataSetS170.RischioDiversificazione.Columns["Copertura"].Caption = "Copertura <BR> (%)";
                if (dataThread.TipoReport.ToUpper().Equals("DIAGNOSI"))
                    dsDataSetS170.RischioDiversificazioneTable.Columns["Controvalore"].Caption = "Controvalore* (€)";


                //Recupero i dati dalla query standard
                DataTable dtRischioDiversificazione = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                //Controllo il valore di ritorno  
                if (dtRischioDiversificazione.Rows.Count > 0)
                {
                    // With fewer than three rows only the first is used, otherwise exactly the
                    // first three: e.g. 2 rows give one pass and 5 rows give three.
                    for (int i = 0; i < (dtRischioDiversificazione.Rows.Count < 3 ? 1 : 3); i++)
                    {
                        DataRow dr = dtRischioDiversificazione.Rows[i];

                        //TABELLA Tabella posizioni in evidenza 
                        drRischioDiversificazioneRow = dsDataSetS170.RischioDiversificazione.NewRischioDiversificazioneRow();
                        drRischioDiversificazioneRow.patrimonio = dr["patrimonio"].ToString();
                        // Convert.ToDecimal throws on DBNull, so var and ordine must be set in
                        // each used row, while a null diversificazione falls back to 0.
                        drRischioDiversificazioneRow.var = Convert.ToDecimal(dr["var"]);

                        // A preformatted coverage string from the query takes precedence over
                        // formatting the numeric coverage column.
                        if (dr["coperturaString"] != System.DBNull.Value)

                            drRischioDiversificazioneRow.copertura = dr["coperturaString"].ToString();
                        else
                            drRischioDiversificazioneRow.copertura = fnFormatNum.ConvertNum(dr["copertura"]);

                        if (dr["diversificazione"] != System.DBNull.Value)
                            drRischioDiversificazioneRow.diversificazione = Convert.ToDecimal(dr["diversificazione"]);
                        else
                            drRischioDiversificazioneRow.diversificazione = 0;
                        drRischioDiversificazioneRow.ordine = Convert.ToInt32(dr["ordine"]);

                        drRischioDiversificazioneRow.complessita = dr["complessita"].ToString(); ;

                        dsDataSetS170.RischioDiversificazione.Rows.Add(drRischioDiversificazioneRow);

                        //TABELLA Rischio di mercato e limiti di adeguatezza del patrimonio finanziario
                        drRischioPatrimonioFinanziarioRow = dsDataSetS170.RischioPatrimonioFinanziario.NewRischioPatrimonioFinanziarioRow();
                        // The profile code picks the label through getProfiloName; codes outside 1
                        // to 5 leave only "Profilo Cliente: ".
                        int profilo_code = Convert.ToInt32(dr["profiloCode"]);
                        string profilo = getProfiloName(profilo_code);
                        drRischioPatrimonioFinanziarioRow.descrizioneProfilo = "Profilo Cliente: " + profilo;
                        drRischioPatrimonioFinanziarioRow.valoreProfilo = profilo_code.ToString();
                        // Professional clients with profile 5 get a fixed VaR threshold of 50.00;
                        // all others take var_profilo converted by SoglieVar.ConvOld.
                        drRischioPatrimonioFinanziarioRow.var = dataThread.IsProffesionalClient && profilo_code == 5 ? 50.00m : Convert.ToDecimal(SoglieVar.ConvOld(dr["var_profilo"]));

                        dsDataSetS170.RischioPatrimonioFinanziario.Rows.Add(drRischioPatrimonioFinanziarioRow);

                        //TABELLA Rischio di mercato e limiti di adeguatezza del portafoglio in dettaglio + Variabile per valori equilibrati (Tabelle e Grafici)
                        drRischioDiversificazioneTableRow = dsDataSetS170.RischioDiversificazioneTable.NewRischioDiversificazioneTableRow();

                        drRischioDiversificazioneTableRow.patrimonio = dr["patrimonio"].ToString();
                        drRischioDiversificazioneTableRow.ordine = Convert.ToInt32(dr["ordine"]);
                        // A complexity of "-" is copied as is; any other value gets "**" in
                        // DIAGNOSI reports and "*" otherwise, and the same choice sets
                        // tipoRelazionediagnosi to 2 or 1.
                        if (dr["complessita"].ToString().Equals("-"))
                            drRischioDiversificazioneTableRow.complessita = dr["complessita"].ToString();
                        else
                        {
                            //Se è un diagnosi metto "**" altrimenti "*" 
                            if (dataThread.TipoReport.ToUpper().Equals("DIAGNOSI"))
                            {
                                drRischioDiversificazioneTableRow.complessita = dr["complessita"].ToString() + "**";
                                tipoRelazionediagnosi = 2;
                            }
                            else
                            {
                                drRischioDiversificazioneTableRow.complessita = dr["complessita"].ToString() + "*";
                                tipoRelazionediagnosi = 1;
                            }
                        }
                        drRischioDiversificazioneTableRow.controvalore = fnFormatNum.ConvertNum(dr["CTV_AGGREG"].ToString()); ;

                        // For the first row the countervalue also includes the current account,
                        // both in-transit amounts and TotalSelfNegCurrentAccountValue: e.g.
                        // CTV_AGGREG 100000, ContoCorrente -2000, in-transit 500 and 0, and self
                        // value 0 give 98500.
                        if (i == 0)
                        {
                            decimal prime_risorsenoncoinvolte = Convert.ToDecimal(dr["CTV_AGGREG"]) + dataThread.ContoCorrente + dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento + dataThread.TotalSelfNegCurrentAccountValue;
                            drRischioDiversificazioneTableRow.controvalore = fnFormatNum.ConvertNum(prime_risorsenoncoinvolte.ToString());
                        }
                        // A null credit risk prints "n.a."; otherwise the class name comes from
                        // UtilityBusinessLayer.GetRiskCreditClassName.
                        if (dr["CREDITRISK"] != System.DBNull.Value)                        
                        {
                            drRischioDiversificazioneTableRow.rischioCredito = PDFGenerator.BusinessLayer.UtilityBusinessLayer.GetRiskCreditClassName(dr["CREDITRISK"].ToString());
                        }else
                            drRischioDiversificazioneTableRow.rischioCredito = "n.a.";
                        //Non assegnare direttamente l'assegnamento ma passare dal Data row PERCHE SE ASSEGNO DIRETTAMENTE IL DATA ROW ASSEGNA VAR in automatico 
                        //con due decimali
                        if (dr["varString"] != System.DBNull.Value)
                        {
                            drRischioDiversificazioneTableRow.varString = dr["varString"].ToString();
                        }
                        else
                        {
                                // Without a preformatted VaR string, the number is formatted here
                                // with two decimals.
                                drRischioDiversificazioneTableRow.varString = fnFormatNum.ConvertNum(dr["var"], 2).ToString();
                        }

                        // For special cases 1 and 3, a VaR printed as "0,00" becomes "n.c."; the
                        // test depends on the comma decimal text produced above.
                        if(id_casoparticolare == 1 || id_casoparticolare == 3)                            
                        if (drRischioDiversificazioneTableRow.varString.Equals("0,00"))
                           drRischioDiversificazioneTableRow.varString = "n.c."; 

                        if (dr["coperturaString"] != System.DBNull.Value)
                            drRischioDiversificazioneTableRow.copertura = dr["coperturaString"].ToString();
                        else
                            drRischioDiversificazioneTableRow.copertura = fnFormatNum.ConvertNum(dr["copertura"]);
                        // The diversification value goes through FormatNum and back to decimal
                        // before becoming text; a null value prints "-".
                        if (dr["diversificazione"] != System.DBNull.Value)
                            drRischioDiversificazioneTableRow.diversificazione = Convert.ToDecimal(fnFormatNum.ConvertNum(dr["diversificazione"])).ToString();
                        else
                            drRischioDiversificazioneTableRow.diversificazione = "-";

                        dsDataSetS170.RischioDiversificazioneTable.Rows.Add(drRischioDiversificazioneTableRow);

                    }

                    string SqlLimiteProfilo = dataThread.Periodico ? "[C6MartPeriodico].[PL_S170LimitiMassimi]" : "[C6Mart].[PL_S170LimitiMassimi]";

                    // The limit row reads Rows[0] of this result without a check, so the limit
                    // query must return at least one row whenever the main query does.
                    DataTable dtLimiteProfilo = SectionManager.GetDataSection(tabelleSessione, SqlLimiteProfilo, dataThread);

                    drRischioDiversificazioneTableRow = dsDataSetS170.RischioDiversificazioneTable.NewRischioDiversificazioneTableRow();
                    drRischioDiversificazioneTableRow.patrimonio = "Limite massimo profilo";
                    drRischioDiversificazioneTableRow.controvalore = "-";
                    drRischioDiversificazioneTableRow.rischioCredito = dtLimiteProfilo.Rows[0]["RischioCreditoMassimo"].ToString(); ;

                    // Reads the first profile row written in the loop: for a professional client
                    // with profile 5, the limit VaR repeats the 50.00 threshold set there;
                    // otherwise it comes from varMassimo.
                    if (dataThread.IsProffesionalClient && dsDataSetS170.RischioPatrimonioFinanziario[0].valoreProfilo == "5")
                        drRischioDiversificazioneTableRow.varString = dsDataSetS170.RischioPatrimonioFinanziario[0].var.ToString();
                    else
                        drRischioDiversificazioneTableRow.varString = dtLimiteProfilo.Rows[0]["varMassimo"].ToString();

                    drRischioDiversificazioneTableRow.diversificazione = "-";
                    //Aggiunto controllo su professionali
                    if (dataThread.Flgprof.ToUpper().Equals("S"))
                        drRischioDiversificazioneTableRow.complessita = "n.a.";
                    else
                    {
                        //implemented for RDE
                        if (!dtLimiteProfilo.Rows[0]["Complessita"].ToString().Equals("-") && !dtLimiteProfilo.Rows[0]["Complessita"].ToString().Equals("n.d."))
                        {
                            // The limit row gets tipoRelazionediagnosi + 1 asterisks only when all
                            // three flags match and the complexity is neither "-" nor "n.d.". For
                            // example, a DIAGNOSI report with a starred row gives 2 + 1, i.e.
                            // "***", and a non-DIAGNOSI report with no starred row gives 0 + 1,
                            // i.e. "*".
                            if (dataThread.Flagpg.Equals(1) && dataThread.Flagnqp.Equals("S") && dataThread.Flagprlrde.Equals("S"))
                            {
                                drRischioDiversificazioneTableRow.complessita = dtLimiteProfilo.Rows[0]["Complessita"].ToString() + new string('*', tipoRelazionediagnosi + 1);
                            }
                            else
                                drRischioDiversificazioneTableRow.complessita = dtLimiteProfilo.Rows[0]["Complessita"].ToString();
                        }
                        else
                            drRischioDiversificazioneTableRow.complessita = dtLimiteProfilo.Rows[0]["Complessita"].ToString();
                    }
                    // Fixed order value for the limit row, set apart from the ordine values read
                    // from the data.
                    drRischioDiversificazioneTableRow.ordine = 4;

                    dsDataSetS170.RischioDiversificazioneTable.Rows.Add(drRischioDiversificazioneTableRow);

                    decimal prime_risorsenoncoinvolte1 = dataThread.VaRRisorseNonAssociate;

                    // Finds position rows whose coverage text differs from "100,00"; if any exists
                    // the report shows the coverage column, and the comparison is on text, not on
                    // number.
                    DataRow[] drcoperturamenoalcento = dsDataSetS170.RischioDiversificazione.Select("Copertura <> '100,00'");

                    bool mostracolonnacopertura = (drcoperturamenoalcento.Length == 0) ? false : true;

                    //Creo data row che mi informa su valori per campi nel report
                    DataSetS170.ResultSetRow drResultSetRow;
                    drResultSetRow = dsDataSetS170.ResultSet.NewResultSetRow();
                    drResultSetRow.MostraColonnaCopertura = mostracolonnacopertura;
                    dsDataSetS170.ResultSet.AddResultSetRow(drResultSetRow);

                }//if (dtRischioDiversificazione.Rows.Count > 0)

                dataSectionResult.DatiSezione = dsDataSetS170;
                dataSectionResult.Esito = dsDataSetS170.RischioDiversificazione.Rows.Count;


                return dataSectionResult;

            }
            catch (Exception ex)
            {
                // A failure inside the logger is swallowed so the catch always reaches the null
                // return; callers must handle a null result.
                try
                {
                    logger.Error(ex.Message + " " + dataThread.CodiceFiscale);
                }
                catch
                { }
                return null;

            }
        }

        /// <summary>
        /// Maps profile codes 1 to 5 to names with a leading space; any other code gives an empty
        /// string.
        /// </summary>
        private string getProfiloName(int profilo_code)
        {
            string ris = string.Empty;
            switch (profilo_code)
            {
                case 1:
                    ris = ris + " Prudente";
                    break;
                case 2:
                    ris = ris + " Moderato";
                    break;
                case 3:
                    ris = ris + " Equilibrato";
                    break;
                case 4:
                    ris = ris + " Dinamico";
                    break;
                case 5:
                    ris = ris + " Aggressivo";
                    break;
            }

            return ris;
        }

    }
}
