/*
 * Builds the dataset for the non-representable assets section. getDataSection loads rows through
 * SectionManager.GetDataSection and may narrow them by need_area. It then copies each row into a
 * DataSetS76 ContoCorrente row and appends one TotaleConti row holding the two summed amounts. The
 * representation mode, set in the constructor or through modalitaRappresentazione, decides whether
 * filtering can happen and whether a row carries Intermediario or an area/project label. For
 * contracts containing "FO", isSavingMap queries a stored procedure to decide the image column,
 * and FlagS86 and FlagS86BIS are read at the end to tag the AreaProgetto column.
 */
using System;
using System.Collections.Generic;
using PDFGenerator.BusinessLayer.DataSection;
using System.Data;
using System.Collections;
using PDFGenerator.BusinessLayer;



namespace PDFGenerator.BusinessLayer.DataSection
{
    [Serializable]
    public class DSS76PatrimonioNonRappresentabileAssettClass : IDataSection
    {
        public enum EmodalitaRappresentazione
        {
            normale,
            alternativa

        }

        /// <summary>
        /// Holds the need_area values to filter on. They are used only in alternativa mode, and
        /// only after ParametriFiltro has been assigned, which also turns on _Filtra.
        /// </summary>
        [NonSerializedAttribute]
        private ArrayList _parametriFiltro = null;

        private bool _Filtra = false;

        private EmodalitaRappresentazione _modalitaRappresentazione = EmodalitaRappresentazione.normale;
        /// <summary>
        /// Becomes true when any row's two amounts differ. Because it is an instance field that is
        /// never reset, once true it stays true for later getDataSection calls on the same object.
        /// </summary>
        bool HasColumnCtvNonCoperto = false;

        #region Proprietà pubbliche

        private bool _flagS86;
        private bool _flagS86BIS;


        public bool FlagS86
        {
            get
            {
                return _flagS86;
            }
            set
            {

                _flagS86 = value;
            }
        }

        public bool FlagS86BIS
        {
            get
            {
                return _flagS86BIS;
            }
            set
            {

                _flagS86BIS = value;
            }
        }


        #endregion
        /// <summary>
        /// Leaves the mode at normale, in which getDataSection never filters, even if
        /// ParametriFiltro is assigned.
        /// </summary>
        public DSS76PatrimonioNonRappresentabileAssettClass()
        {
            _parametriFiltro = new ArrayList();
            _Filtra = false;

        }
        public DSS76PatrimonioNonRappresentabileAssettClass(EmodalitaRappresentazione modalitavisualizzazione)
        {
            _modalitaRappresentazione = modalitavisualizzazione;
            _parametriFiltro = new ArrayList();
            _Filtra = false;
        }
        public EmodalitaRappresentazione modalitaRappresentazione
        {
            get
            {
                return _modalitaRappresentazione;
            }
            set
            {
                _modalitaRappresentazione = value;
            }
        }
        /// <summary>
        /// Metodo pubblico che estrae i dati per la visualizzazione della sezione 1
        /// </summary>
        /// <param name="tabelleSessione"></param>
        /// <param name="querySql"></param>
        /// <param name="dataThread"></param>
        /// <returns></returns>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult ret = new DataSectionResult();
            DataTable dt;

            DataRow row;

            decimal letotale = 0;

            decimal letotaleCtvNonCoperto = 0;
            
            // Both branches load the same data; only the alternativa branch may filter it
            // afterwards.
            if (_modalitaRappresentazione == EmodalitaRappresentazione.normale)
            {  
                dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            }
            else
            {
                dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                if (this._Filtra)
                {
                    if (_parametriFiltro.Count > 0)
                    {
                        // Builds an IN list from the parameters, for example "Inv" and "Liq" give
                        // need_area in('Inv','Liq'). The Remove call cuts the trailing comma
                        // before the parenthesis is closed.
                        string filtro = "need_area in(";
                        for (int i = 0; i < _parametriFiltro.Count; i++)
                        {
                            filtro = filtro + "'" + _parametriFiltro[i].ToString() + "',";
                        }
                        filtro = filtro.Remove(filtro.Length - 1);
                        filtro += ")";
                        DataView dv = new DataView(dt);
                        dv.RowFilter = filtro;
                        dt = dv.ToTable();
                    }
                    else
                    {
                        // Filtering was requested with an empty list, so every row is dropped and
                        // the section ends with only a total row at zero.
                        dt.Rows.Clear();
                    }
                }
            }


            DataSetS76 dataset = new DataSetS76();
            foreach (DataRow r in dt.Rows)
            {
                row = dataset.ContoCorrente.NewRow();
                row["Contratto"] = r["Contratto"];
                row["Tipo_Prodotto"] = r["Tipo_Prodotto"];
                row["Descrizione"] = r["Descrizione"];
                row["<IMAGE>"] = string.Empty;
                // IndexOf > 0 requires the code to appear after the first character, so a contract
                // starting with "VP" or "FO" does not match. VP contracts of product CC get the
                // SavingMap image directly, while FO contracts need the database check in
                // isSavingMap.
                if (row["Contratto"].ToString().IndexOf("VP") > 0 && row["Tipo_Prodotto"].ToString().Trim() == "CC")
                    row["<IMAGE>"] = WebConfigParameter.getParameter("SavingMap");
                else if (row["Contratto"].ToString().IndexOf("FO") > 0) 
			{ 
				if( isSavingMap(dataThread.Rete,dataThread.CodiceFiscale.Trim(),row["Contratto"].ToString().Trim(),dataThread.Periodico) ) 
                			row["<IMAGE>"] = WebConfigParameter.getParameter("SavingMap");
			}


                // normale shows the intermediary. alternativa builds a label from Area and appends
                // the project only for the investment area when it differs from the generic name,
                // for example Area "Investimento" with Progetto "Casa" gives "Investimento /
                // Casa".
                switch (_modalitaRappresentazione)
                {
                    case EmodalitaRappresentazione.normale:
                        row["Intermediario"] = r["Intermediario"];
                        break;
                    case EmodalitaRappresentazione.alternativa:
                        row["AreaProgetto"] = r["Area"].ToString();

                        string lanomeprogetto = r["Progetto"].ToString();
                        if (r["Area"].ToString().ToUpper() == "INVESTIMENTO")
                            if (lanomeprogetto != "Progetto investimento")
                                row["AreaProgetto"] += " / " + lanomeprogetto;
                        break;
                }


                // The columns cross here: the source Controvalore fills ControvaloreNonCoperto,
                // while controvalore_contratto fills Controvalore.
                row["ControvaloreNonCoperto"] = r["Controvalore"];
                row["Controvalore"] = r["controvalore_contratto"];
                row["DataSottoscrizione"] = r["DataSottoscrizione"];

                // Null amounts count as zero for both totals and for the comparison. Example: rows
                // (80, 100) and (50, 50) give letotale 150 and letotaleCtvNonCoperto 130, and they
                // set HasColumnCtvNonCoperto because 80 differs from 100.
                decimal controvaloreDiv = 0;
                decimal controvaloreValCurr = 0;

                if (r["Controvalore"] != System.DBNull.Value)
                    controvaloreDiv = Convert.ToDecimal(r["Controvalore"]);
                if (r["controvalore_contratto"] != System.DBNull.Value)
                    controvaloreValCurr = Convert.ToDecimal(r["controvalore_contratto"]);

                if (controvaloreDiv != controvaloreValCurr)
                    HasColumnCtvNonCoperto = true;

                dataset.ContoCorrente.Rows.Add(row);
                letotale += controvaloreValCurr;
                letotaleCtvNonCoperto += controvaloreDiv;


            }
            DataRow totale = dataset.TotaleConti.NewRow();
            totale["Descrizione"] = "Totale Patrimonio non rappresentabile".ToUpper();
            totale["Valore"] = letotale;
            totale["ValoreNonCoperto"] = letotaleCtvNonCoperto;


            dataset.TotaleConti.Rows.Add(totale);

            // The flag reaches the consumer as an extended property of ContoCorrente. The Contains
            // check avoids a duplicate-key error from Add.
            if (dataset.ContoCorrente.ExtendedProperties.Contains("HasColumnCtvNonCoperto"))
                dataset.ContoCorrente.ExtendedProperties["HasColumnCtvNonCoperto"] = HasColumnCtvNonCoperto;
            else
                dataset.ContoCorrente.ExtendedProperties.Add("HasColumnCtvNonCoperto", HasColumnCtvNonCoperto);

            // When neither S86 flag is set, the AreaProgetto column is tagged ToRemove for whoever
            // consumes the dataset.
            if (!_flagS86 && !_flagS86BIS)
                dataset.ContoCorrente.AreaProgettoColumn.ExtendedProperties.Add("ToRemove", true);

            ret.DatiSezione = dataset;
            // Esito counts the detail rows only, not the total row.
            ret.Esito = dataset.ContoCorrente.Rows.Count;
            return ret;
        }

        /// <summary>
        /// Write-only. Assigning any list, even an empty one, enables filtering in alternativa
        /// mode.
        /// </summary>
        public ArrayList ParametriFiltro
        {

            set
            {
                _Filtra = true;
                _parametriFiltro = value;
            }
        }

	/// <summary>
	/// Picks the periodic or the standard stored procedure according to pPeriodico and passes
	/// network, tax code and contract as string inputs. It returns false when no table or no rows
	/// come back, or when the first cell reads "0". Any other first value, including a database
	/// null whose text is empty, returns true.
	/// </summary>
	public bool isSavingMap(string pRete, string pCodFis , string pContratto, bool pPeriodico) {

        List<Parametro> parametri = new List<Parametro>()
        {
            new Parametro() { Direction = ParameterDirection.Input, DbType = DbType.String, ParameterName = "Rete", Value = pRete },
            new Parametro() { Direction = ParameterDirection.Input, DbType = DbType.String, ParameterName = "CodFis", Value =  pCodFis},
            new Parametro() { Direction = ParameterDirection.Input, DbType = DbType.String, ParameterName = "CodConf", Value =  pContratto} 
        };

        string nomeSP = "";

        if (pPeriodico)
            nomeSP = "[C6MartPeriodico].[PL_SavingMap]";
        else
            nomeSP = "[C6Mart].[PL_SavingMap]";

        DataAccessLayer.DataAccessDE objDAL = new DataAccessLayer.DataAccessDE(DBProvider.SQLServer);
        DataTable lastIconTable = objDAL.ExecuteDataTableStoredProcedure(DBProvider.SQLServer, nomeSP, parametri);

        if (lastIconTable == null || lastIconTable.Rows.Count == 0)
            return false;

        if (lastIconTable.Rows[0][0].ToString() == "0")
            return false;
        else
            return true;
	}

    }
}
