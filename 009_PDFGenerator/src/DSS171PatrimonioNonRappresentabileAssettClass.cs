/*
 * Lists the contracts of non-representable assets in the ContoCorrente table of a DataSetS76, plus
 * one totals row summing contract values and uncovered values. In normale mode the intermediary is
 * copied. In alternativa mode an Area / Progetto label is built, and rows can be filtered by
 * need_area through ParametriFiltro. Contracts recognised as saving maps get the SavingMap image
 * parameter, some of them only after a stored procedure lookup through isSavingMap. Table extended
 * properties record whether any row's two amounts differ. They also mark the AreaProgetto column
 * for removal, unless FlagS86 or FlagS86BIS is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;

using DataAccessLayer;

using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;

public class DSS171PatrimonioNonRappresentabileAssettClass : IDataSection
{
    #region Enums ...
    /// <summary>
    /// Selects which source column fills the descriptive column and whether the need_area filter
    /// applies.
    /// </summary>
    public enum EmodalitaRappresentazione
    {
        normale,
        alternativa
    }
    #endregion

    #region Private fields ...
    private EmodalitaRappresentazione _modalitaRappresentazione = EmodalitaRappresentazione.normale;
    private ArrayList _parametriFiltro;
    private bool _Filtra;
    /// <summary>
    /// This instance field starts false and is only ever set to true. Once any row on this object
    /// has differing amounts, it stays true for later calls too.
    /// </summary>
    bool HasColumnCtvNonCoperto;

    /// <summary>
    /// When neither flag is set, the AreaProgetto column is tagged ToRemove.
    /// </summary>
    private bool _flagS86;
    private bool _flagS86BIS;

    public bool FlagS86
    {
        get { return _flagS86; }
        set { _flagS86 = value; }
    }

    public bool FlagS86BIS
    {
        get { return _flagS86BIS; }
        set { _flagS86BIS = value; }
    }
    #endregion

    #region Default Constructor ...
    /// <summary>
    /// The default mode is normale, and no filter is active until ParametriFiltro is assigned.
    /// </summary>
    public DSS171PatrimonioNonRappresentabileAssettClass()
    {
        _parametriFiltro = new ArrayList();
        _Filtra = false;
    }
    #endregion

    #region Overloaded Constructor ...
    public DSS171PatrimonioNonRappresentabileAssettClass(EmodalitaRappresentazione modalitavisualizzazione)
    {
        _modalitaRappresentazione = modalitavisualizzazione;
        _parametriFiltro = new ArrayList();
        _Filtra = false;
    }
    #endregion

    
    #region Public Properties ...
    public EmodalitaRappresentazione modalitaRappresentazione
    {
        get { return _modalitaRappresentazione; }
        set { _modalitaRappresentazione = value; }
    }
    #endregion

    #region Public methods ...
    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
    {
        DataSectionResult dsr = new DataSectionResult();
        DataTable dt;
        DataRow dr;
        decimal totale,totCtvNonCoperto;

        DataSetS76 elencoContiCorrenti;

        if (_modalitaRappresentazione == EmodalitaRappresentazione.normale)
        {
            dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
        }
        else
        {
            dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            #region Filtra la dataTable per Area/Progetto
            // _Filtra becomes true only through the ParametriFiltro setter. An empty list then
            // clears every row instead of leaving the data unfiltered.
            if (_Filtra)
            {
                if (_parametriFiltro.Count > 0)
                {
                    // Example: parameters A and B build need_area in('A','B',), and the trailing
                    // comma is then removed.
                    String filtri = "need_area in(";
                    for (int i = 0; i < _parametriFiltro.Count; i++)
                        filtri += "'" + _parametriFiltro[i].ToString() + "',";

                    filtri = filtri.Remove(filtri.Length - 1);
                    filtri += ")";
                    DataView dv = new DataView(dt);
                    dv.RowFilter = filtri;
                    // The filtered view is copied into a new table that replaces dt.
                    dt = dv.ToTable();
                }
                else
                {
                    dt.Rows.Clear();
                }
            }
            #endregion
        }
       
        //formattazione rappresentazioni grafiche
        totale = 0;
        totCtvNonCoperto = 0;
        elencoContiCorrenti = new DataSetS76();
        foreach (DataRow drSezione in dt.Rows)
        {
            dr = elencoContiCorrenti.ContoCorrente.NewRow();
            dr["Contratto"] = drSezione["Contratto"];
            dr["Descrizione"] = drSezione["Descrizione"];
            dr["Tipo_Prodotto"] = drSezione["Tipo_Prodotto"];
            dr["<IMAGE>"] = String.Empty;

            // IndexOf must be greater than 0, so the marker counts only when it is not at the
            // start: "12VP3" matches, "VP123" does not. Product type CC is also required.
            if (dr["Contratto"].ToString().IndexOf("VP") > 0 && dr["Tipo_Prodotto"].ToString().Trim() == "CC")
                dr["<IMAGE>"] = WebConfigParameter.getParameter("SavingMap");
            else
            {
                // Each contract containing FO after its first character triggers a stored
                // procedure call through isSavingMap.
                if (dr["Contratto"].ToString().IndexOf("FO") > 0)
                {
                    if (isSavingMap(dataThread.Rete, dataThread.CodiceFiscale.Trim(), dr["Contratto"].ToString().Trim()
                                , dataThread.Periodico))
                        dr["<IMAGE>"] = WebConfigParameter.getParameter("SavingMap");
                }
            }

            switch (_modalitaRappresentazione)
            {
                case EmodalitaRappresentazione.normale:
                    dr["Intermediario"] = drSezione["Intermediario"];
                    break;
                case EmodalitaRappresentazione.alternativa:
                    dr["AreaProgetto"]=drSezione["Area"].ToString();
                    string progetto = drSezione["Progetto"].ToString();
                    // The area test ignores case. An investment area gets its project appended
                    // unless the project is "Progetto investimento": Area Investimento with
                    // Progetto Casa gives "Investimento / Casa".
                    if (drSezione["Area"].ToString().ToUpper() == "INVESTIMENTO")
                        if (progetto != "Progetto investimento")
                            dr["AreaProgetto"] += " / " + progetto;
                    break;
            }
            // The source Controvalore fills the uncovered column, while the displayed Controvalore
            // comes from controvalore_contratto.
            dr["ControvaloreNonCoperto"] = drSezione["Controvalore"];
            dr["Controvalore"] = drSezione["controvalore_contratto"];
            dr["DataSottoscrizione"] = drSezione["DataSottoscrizione"];
            decimal ctvNC, cc;
            ctvNC = 0;
            cc = 0;
            // DBNull amounts count as 0 in the comparison and the totals, though the DBNull itself
            // was copied into the row above.
            if (!(drSezione["Controvalore"] is System.DBNull))
                ctvNC = Convert.ToDecimal(drSezione["Controvalore"]);

            if (!(drSezione["controvalore_contratto"] is System.DBNull))
                cc = Convert.ToDecimal(drSezione["controvalore_contratto"]);

            if (ctvNC !=cc)
                HasColumnCtvNonCoperto = true;
           
            elencoContiCorrenti.ContoCorrente.Rows.Add(dr);
            totale += cc;
            totCtvNonCoperto += ctvNC;
        }

        // The totals row is added even when no contracts were found, with both sums at 0.
        dr = elencoContiCorrenti.TotaleConti.NewRow();
        dr["Descrizione"] = "Totale Patrimonio non rappresentabile".ToUpper();
        dr["Valore"] = totale;
        dr["ValoreNonCoperto"] = totCtvNonCoperto;

        elencoContiCorrenti.TotaleConti.Rows.Add(dr);

        // The property is overwritten if present and added otherwise, so the key is never added
        // twice.
        if (elencoContiCorrenti.ContoCorrente.ExtendedProperties.Contains("HasColumnCtvNonCoperto"))
            elencoContiCorrenti.ContoCorrente.ExtendedProperties["HasColumnCtvNonCoperto"] = HasColumnCtvNonCoperto;
        else
            elencoContiCorrenti.ContoCorrente.ExtendedProperties.Add("HasColumnCtvNonCoperto", HasColumnCtvNonCoperto);

        if (!_flagS86 && !_flagS86BIS) elencoContiCorrenti.ContoCorrente.AreaProgettoColumn.ExtendedProperties.Add("ToRemove", true);
        //end formattazione

        dsr.DatiSezione = elencoContiCorrenti;
        // Esito counts the rows left after any area filter.
        dsr.Esito = elencoContiCorrenti.ContoCorrente.Rows.Count;

        return dsr;
    }
    #endregion
    #region Public properties
    /// <summary>
    /// Write-only. Any assignment switches filtering on for alternativa mode, even an empty list.
    /// </summary>
    public ArrayList ParametriFiltro
    {
        set
        {
            _Filtra = true;
            _parametriFiltro = value;
        }
    }
    #endregion

  
    /// <summary>
    /// Runs the PL_SavingMap stored procedure with pRete, pCodFis and pContratto as string inputs,
    /// in the periodic or the standard database depending on pPeriodico.
    /// </summary>
    public bool isSavingMap(string pRete, string pCodFis, string pContratto, bool pPeriodico)
    {

        List<Parametro> param = new List<Parametro>(){
                new Parametro(){Direction=ParameterDirection.Input,DbType=DbType.String,ParameterName="Rete",Value=pRete},
                new Parametro(){Direction=ParameterDirection.Input,DbType=DbType.String,ParameterName="CodFis",Value=pCodFis},
                new Parametro(){Direction=ParameterDirection.Input,DbType=DbType.String,ParameterName="CodConf",Value=pContratto}
            };

        String sp = "";

        if (pPeriodico)
            sp = "[" + "C6MartPeriodico" + "]." + "[PL_SavingMap]";
        else
            sp = "[" + "C6Mart" + "]." + "[PL_SavingMap]";

        DataAccessLayer.DataAccessDE dataAccess = new DataAccessLayer.DataAccessDE(DBProvider.SQLServer);
        var dt = dataAccess.ExecuteDataTableStoredProcedure(DBProvider.SQLServer, sp, param);

        // No table or no rows means the contract is not a saving map.
        if (dt == null || dt.Rows.Count == 0)
            return false;
        else
        {
            // Only a first cell reading "0" gives false. Any other value gives true, including
            // DBNull, which prints as an empty string.
            if (dt.Rows[0][0].ToString() == "0")
                return false;
            else
                return true;

        }
    }
}
