/*
 * Builds the financial-risk summary from the first row of the query. That row supplies the client
 * profile code, the VaR of the network portfolio, the VaR of other institutes and the overall VaR.
 * A portfolio line is added only when its net value on DataThread is non-zero and its VaR string
 * is not "n.c.". The overall line follows whenever at least one portfolio line qualifies. The
 * onlyBF property, set by the caller before getDataSection, suppresses the other-institutes and
 * overall lines.
 */
namespace PDFGenerator.BusinessLayer.DataSection
{
    using System;
    using System.Collections.Generic;
    using System.Data;


    public class DSS18PatrimonioFinanziarioRischio : IDataSection
    {
        /// <summary>
        /// When true, only the network portfolio line is produced. It defaults to false in the
        /// constructor and is changed only through the onlyBF property.
        /// </summary>
        private bool _onlyBF;

        #region Constructors

        public DSS18PatrimonioFinanziarioRischio()
        {
            this._onlyBF = false;
        }
        #endregion

        #region Public Methods

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                DataSectionResult data = new DataSectionResult();
                Random rnd = new Random();
                DataSetS18 ds = new DataSetS18();
                DataRow newRow = ds.RischioPatrimonioFinanziario.NewRow();
                FormatNum ff = new FormatNum();
                DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                // Only row zero is read, so any further rows returned by the query are ignored.
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["codiceProfilo"] != System.DBNull.Value)
                    {
                        newRow = ds.RischioPatrimonioFinanziario.NewRow();
                        // The code is converted through its string form, so a non-numeric value
                        // throws.
                        newRow["Profilo"] = Convert.ToInt32(dt.Rows[0]["codiceProfilo"].ToString());
                        ds.RischioPatrimonioFinanziario.Rows.Add(newRow);
                    }

                    // Lower-casing lets "N.C." match "n.c.". A null VaR string becomes an empty
                    // string, which does not count as "n.c.".
                    String varStringBF = dt.Rows[0]["varBFString"].ToString().ToLower();
                    String varStringTerzi = dt.Rows[0]["varTerziString"].ToString().ToLower();
                    
                    // Qualifying for the network line also adds a coverage row; Convert.ToDecimal
                    // throws if coperturaBF is DBNull.
                    if (dataThread.PatrimonioBancaEltaraCtvAlNettoContoCorrente != 0 && varStringBF != "n.c.")
                    {
                        newRow = ds.RischioFinanziarioVarTotali.NewRow();
                        newRow["Descrizione"] = "Portafoglio Eltara";
                        newRow["Var"] = dt.Rows[0]["varBF"];
                        newRow["VaRString"] = dt.Rows[0]["varBFString"];
                        ds.RischioFinanziarioVarTotali.Rows.Add(newRow);

                        newRow = ds.GradoCopertura.NewRow();
                        newRow["Totale"] = Convert.ToDecimal(dt.Rows[0]["coperturaBF"]);
                        ds.GradoCopertura.Rows.Add(newRow);
                        
                    }

                    if (!_onlyBF)
                    {
                        if (dataThread.PatrimonioterzictvAlNettoContoCorrente != 0 && varStringTerzi != "n.c.")
                        {
                            newRow = ds.RischioFinanziarioVarTotali.NewRow();
                            newRow["Descrizione"] = "Portafoglio Altri Istituti";
                            newRow["Var"] = dt.Rows[0]["varTerzi"];
                            newRow["VaRString"] = dt.Rows[0]["varTerziString"];
                            ds.RischioFinanziarioVarTotali.Rows.Add(newRow);
                        }
                    }
                    if (!_onlyBF)
                    {
                        // These are the same two conditions as above. For example, if the network
                        // line is shown and the other-institutes value is zero, the rows are
                        // network then overall.
                        if ((dataThread.PatrimonioBancaEltaraCtvAlNettoContoCorrente != 0 && varStringBF != "n.c.") ||
                            (dataThread.PatrimonioterzictvAlNettoContoCorrente != 0 && varStringTerzi != "n.c."))
                        {
                            newRow = ds.RischioFinanziarioVarTotali.NewRow();
                            newRow["Descrizione"] = "Portafoglio Complessivo";
                            newRow["Var"] = dt.Rows[0]["varComplessivo"];                            
                            newRow["VaRString"] = dt.Rows[0]["varComplessivoString"];
                            ds.RischioFinanziarioVarTotali.Rows.Add(newRow);
                        }
                    }
                    data.DatiSezione = ds;
                    // Esito is the larger of the two row counts: with one profile row and three
                    // VaR rows it is 3, and with a profile row and no VaR rows it is 1.
                    if (ds.RischioPatrimonioFinanziario.Rows.Count > ds.RischioFinanziarioVarTotali.Rows.Count)
                        data.Esito = ds.RischioPatrimonioFinanziario.Rows.Count;
                    else
                        data.Esito = ds.RischioFinanziarioVarTotali.Rows.Count;
                }
                else
                {
                    // With no query rows, the empty dataset is still returned, with Esito 0.
                    data.DatiSezione = ds;
                    data.Esito = 0;
                }
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Comunica se è stato trovato il profilo
        /// </summary>
        /// <value>
        /// Stato di comunicazione dell'avvenuto profilo
        /// </value>
        public bool onlyBF
        {
            get { return _onlyBF; }
            set { _onlyBF = value; }
        }
        #endregion
    }
}
