/*
 * Builds the risk-profile section of the report. It runs the section query through SectionManager
 * and reads only the first returned row. If the profile is active and that row exists, it fills
 * the DataSetS151 tables: the financial profile, four risk and experience lines, and two validity
 * dates. Asset amounts and the total come from DataThread, not from the query. The DataSet is
 * returned even when nothing was filled, and Esito carries the ProfiloRischio row count: 4 when
 * the block ran, 0 otherwise.
 */
using System;
using System.Data;

using System.Collections.Generic;


using NLog;


namespace PDFGenerator.BusinessLayer.DataSection
{
    /**
     * Classe che gestisce le query relative alla sezione <b>DSS151</b> del report
     * in esecuzione.
     * 
     */
    class DSS151ProfiloDiRischio : IDataSection
    {

        /// <summary>
        /// Used only in the catch block, to log the exception message together with the client's
        /// CodiceFiscale before the exception is rethrown.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
        /**
         * Restituisce una struttura dati <code>ResultSet</code> che mantiene le
         * informazioni richieste dalla sezione <b>DSS151</b>.
          * @param tabelleSessione <code>List<SessionStruct></code> che mantiene le
         *            informazioni sulle tabelle presenti all'interno del database di
         *            sessione.
         * @param querySql <code>String</code> sul database di sessione.
         * @param dataThread Oggetto della classe <code>DataThread</code> che
         *            rappresenta i dati estratti dall'XML d'input.
         * 
         * @return <code>ResultSet</code> che mantiene le informazioni richieste
         *         dalla sezione <b>DSS151</b>.
         */
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, String querySql, DataThread dataThread)
        {
            // The whole body is guarded, so any failure in the query or in column access is logged
            // with the client code and then propagated to the caller.
            try
            {
                String query = null;

                DataSectionResult _return = new DataSectionResult();



                FormatNum funzioni = new FormatNum();


                Decimal ctbfc = 0;
                Decimal ccs = 0;

                // This sum is only the show/hide test for the in-transit row further down. The
                // value shown and the value added to the total are recomputed from the same two
                // fields as pvCtv.
                Decimal partiteViaggianti = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
      
                    query = querySql;
               
               // The caller's querySql is passed through unchanged; t holds the rows for this
               // client.
               DataTable t = SectionManager.GetDataSection(tabelleSessione, query, dataThread);
              

                DataSetS151 DS = new DataSetS151();

                DataRow rowProfRichiesta = null, rowProfilo = null, rowProfiloDate = null,
                    rowDati = null, rowDati1 = null, rowTotali = null;

                // Both conditions are required. If either fails, DS stays empty but is still
                // returned as DatiSezione, and Esito becomes 0.
                if (dataThread.profiloIsAct && t.Rows.Count > 0)
                {

                    int profilo = Convert.ToInt32(t.Rows[0]["codiceProfilo"]);

                 



                    rowProfilo = DS.Profilofinanziario.NewRow();
                    rowProfilo["Descrizione"] = "Profilo finanziario*";
                    // The value carries HTML bold tags around the code and name. For example, code
                    // 3, name Moderato and a description give "<b>3 - Moderato</b>: description".
                    rowProfilo["Valore"] = string.Format("<b>{0} - {1}</b>: {2}",t.Rows[0]["codiceProfilo"].ToString(), t.Rows[0]["nomeProfilo"].ToString(), t.Rows[0]["DescrizioneProfilo"].ToString());
                    DS.Profilofinanziario.Rows.Add(rowProfilo);

                    // The VaR text comes from SoglieVar.ConvOld on the query value. A professional
                    // client with RiskArea 5 gets the fixed "50,00" instead, whatever the query
                    // returned.
                    string VN = SoglieVar.ConvOld(t.Rows[0]["varMassimo"]);
                    if (dataThread.IsProffesionalClient && dataThread.RiskArea == 5)
                        VN = "50,00";

                    rowProfRichiesta = DS.ProfiloRischio.NewRow();
                    rowProfRichiesta["Descrizione"] = "Rischio Mercato (VaR) massimo";
                    rowProfRichiesta["Valore"] = VN;
                    DS.ProfiloRischio.Rows.Add(rowProfRichiesta);

                    rowProfRichiesta = DS.ProfiloRischio.NewRow();
                    rowProfRichiesta["Descrizione"] = "Rischio Credito massimo";
                    // The raw RiskClass text is turned into its display name by
                    // UtilityBusinessLayer before it is shown.
                    rowProfRichiesta["Valore"] = UtilityBusinessLayer.GetRiskCreditClassName(t.Rows[0]["RiskClass"].ToString());
                    DS.ProfiloRischio.Rows.Add(rowProfRichiesta);


                    rowProfRichiesta = DS.ProfiloRischio.NewRow();
                    rowProfRichiesta["Descrizione"] = "Experince"; 
                    rowProfRichiesta["Valore"] = t.Rows[0]["Experince"].ToString();
                    DS.ProfiloRischio.Rows.Add(rowProfRichiesta);

                    rowProfRichiesta = DS.ProfiloRischio.NewRow();

                    rowProfRichiesta["Descrizione"] = "Livello di esperienza e conoscenza in materia di investimenti";
                    rowProfRichiesta["Valore"] = t.Rows[0]["descrizioneEsperienza"].ToString();

                    DS.ProfiloRischio.Rows.Add(rowProfRichiesta);
                    
                    rowProfiloDate = DS.ProfiloDate.NewRow();
                    rowProfiloDate["Descrizione"] = "Data di inizio validità del profilo";
                    // DBNull.ToString() returns an empty string, so a null date and an empty date
                    // both display as "-". The same rule applies to the expiry date below.
                    rowProfiloDate["Valore"] = String.IsNullOrEmpty(t.Rows[0]["dataInizioValidita"].ToString()) ? "-" : t.Rows[0]["dataInizioValidita"].ToString();
                    DS.ProfiloDate.Rows.Add(rowProfiloDate);

                    rowProfiloDate = DS.ProfiloDate.NewRow();
                    rowProfiloDate["Descrizione"] = "Data di scadenza del profilo";
                    rowProfiloDate["Valore"] = String.IsNullOrEmpty(t.Rows[0]["dataScadenzaProfilo"].ToString()) ? "-" : t.Rows[0]["dataScadenzaProfilo"].ToString();
                    DS.ProfiloDate.Rows.Add(rowProfiloDate);

                    #region Dati
                    
                    // The financial resources come from DataThread rather than from the query.
                    // ctbfc keeps the amount for the total at the end.
                    Decimal rowPatrimonioBancaEltaraCtvAlNettoContoCorrente = dataThread.PatrimonioBancaEltaraCtvAlNettoContoCorrente;
                      
                    rowDati = DS.Dati.NewRow();
                    
                    rowDati["Descrizione"] = "Risorse finanziarie";
                    ctbfc = rowPatrimonioBancaEltaraCtvAlNettoContoCorrente;
                    // ConvertNum formats the amount, and the euro sign is appended as text.
                    rowDati["Controvalore"] = funzioni.ConvertNum(rowPatrimonioBancaEltaraCtvAlNettoContoCorrente) + " €";

                    DS.Dati.Rows.Add(rowDati);

                    rowDati = DS.Dati.NewRow();
                    rowDati["Descrizione"] = "C/C a saldo negativo";
                    // The negative-balance row is always built but only added when ccs is
                    // non-zero. ccs enters the total either way, and a zero adds nothing.
                    ccs = dataThread.ContoCorrente ;
                    rowDati["Controvalore"] = funzioni.ConvertNum(ccs) + " €";

                    if (ccs != 0)
                        DS.Dati.Rows.Add(rowDati);
                    #endregion //Dati

                    // NewDatiRow is the typed form of NewRow on the same Dati table, so this row
                    // sits in the same list as the two above.
                    rowDati1 = DS.Dati.NewDatiRow();
                    rowDati1["Descrizione"] = Resource.PartiteViaggianti;
                    Decimal pvCtv = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
                    rowDati1["Controvalore"] = funzioni.ConvertNum(pvCtv) + " €";

                    // The in-transit row appears only when the investment and disinvestment
                    // amounts do not sum to zero.
                    if (partiteViaggianti != 0)
                        DS.Dati.Rows.Add(rowDati1);


                    rowTotali = DS.Totali.NewRow();
                    rowTotali["Descrizione"] = "Totale patrimonio";
                    // Example: ctbfc 100000, ccs -2000 and pvCtv 500 give a total of 98500,
                    // formatted with ConvertNum and a euro sign.
                    Decimal TotaleCtv = ctbfc + ccs  + pvCtv ;
                    rowTotali["Controvalore"] = funzioni.ConvertNum(TotaleCtv) + " €";

                    DS.Totali.Rows.Add(rowTotali);
                }

                _return.DatiSezione = DS;

                // Esito counts the risk rows. A caller checking Esito sees 0 whenever the profile
                // was inactive or the query returned no row.
                _return.Esito = DS.ProfiloRischio.Rows.Count;

                return _return;
            }
            catch (Exception e)
            {
                // Logging has its own try so that a failure while logging, such as reading
                // CodiceFiscale from a null dataThread, cannot replace the original exception.
                try {
                    logger.Error(e.Message + " " + dataThread.CodiceFiscale);
                }
                catch
                {
                }
                throw e;
            }
        }
    }
}
