/*
 * Builds the report data section for holdings that fall outside the main portfolio. It loads the
 * section rows through SectionManager and can keep only the rows whose need_area is in a filter
 * list. Each row is copied into the DatiTabella table of a DataSetS88, with a readable area label,
 * an optional image path and a formatted value. A single Totale row carries the sum of the raw
 * values. For some contracts isSavingMap queries a stored procedure to decide whether the image is
 * shown. ParametriFiltro must be assigned before getDataSection for filtering to take effect.
 */
using PDFGenerator;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Collections;

//C6C-1373 -- PATRIMONIO NON RAPPRESENTABILE -- YIELDR
public class DSS88PatrimonioNonRappresentabileCalcoloRendimento : IDataSection
{
    /// <summary>
    /// Need-area codes to keep; they are read only when _Filtra is true.
    /// </summary>
    ArrayList _parametriFiltro;
    /// <summary>
    /// The ParametriFiltro setter turns this on and nothing turns it off, so one assignment makes
    /// every later getDataSection call on this instance filter.
    /// </summary>
    Boolean _Filtra;
    #region costruttori
    /// <summary>
    /// Costruttore di default
    /// </summary>
    public DSS88PatrimonioNonRappresentabileCalcoloRendimento()
    {
        _parametriFiltro = new ArrayList();
        _Filtra = false;
    }

    #endregion

    #region metodi

    #region public

    /// <summary>
    /// Esegue l'iterazione del datatable contenente i risultati della data section
    /// </summary>
    /// <param name="tabelleSessione"></param>
    /// <param name="querySql"></param>
    /// <param name="dataThread"></param>
    /// <returns></returns>
    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, String querySql, DataThread dataThread)
    {

        DataSectionResult dataSecserResult = new DataSectionResult();
        DataTable objTempDataTable;
        FormatNum objFormatNum = new FormatNum();
        DataRow row;
        // Running sum of the raw Controvalore values of every copied row, written to the Totale
        // table after the loop.
        decimal totPat = 0;
        DataSetS88 s88 = new DataSetS88();

        objTempDataTable = PDFGenerator.BusinessLayer.SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

        // The caption text carries an HTML line break and non-breaking space entities, so it shows
        // correctly only where it is rendered as HTML.
        s88.DatiTabella.Columns["Controvalore"].Caption = "Controvalore <br> € &nbsp; &nbsp; &nbsp; &nbsp;";


        if (_Filtra)
        {

            // With filtering on but an empty list, every row is removed below, so the section ends
            // with no detail rows and a zero total.
            if (_parametriFiltro.Count > 0)
            {

                // Builds an IN list; for the list INV, LIQ the result is need_area
                // in('INV','LIQ'). Single quotes inside a value are doubled so they stay inside
                // the literal.
                string filter = "need_area in(";

                for (int i = 0; i < _parametriFiltro.Count; i++)
                {
                    filter += "'" + _parametriFiltro[i].ToString().Replace("'", "''") + "',";
                }
                // Drops the trailing comma left by the loop before the parenthesis is closed.
                filter = filter.Remove(filter.Length - 1);
                filter += ")";
                DataView dataView = new DataView(objTempDataTable);

                dataView.RowFilter = filter;
                // ToTable returns a new table holding only the rows that pass the filter, and the
                // loop below reads that table.
                objTempDataTable = dataView.ToTable();

            }
            else
            {
                objTempDataTable.Rows.Clear();
            }
        }

            foreach (DataRow rTempData in objTempDataTable.Rows)
            {
                row = s88.DatiTabella.NewRow();

                row["Contratto"] = rTempData["Contratto"];

                String areaProgetto = String.Empty;

                // Maps the upper-cased need_area code to its label; EXT and EXR share one label,
                // and any other code leaves the label empty.
                switch (rTempData["need_area"].ToString().ToUpper())
                {
                    case "RIS":
                        areaProgetto = "Riserva";
                        break;
                    case "LIQ":
                        areaProgetto = "Liquidità";
                        break;
                    case "EXT":
                        areaProgetto = "Extra Rendimento";
                        break;
                    case "EXR":
                        areaProgetto = "Extra Rendimento";
                        break;
                    case "PRE":
                        areaProgetto = "Previdenza";
                        break;
                    case "INV":
                        areaProgetto = "Investimento";
                        break;
                }

                row["AreaProgetto"] = areaProgetto;

                String nomeProgetto = rTempData["Area_o_nome_progetto"].ToString();

                // Investment rows get the project name appended, as in Investimento / name, unless
                // the name is the generic Progetto investimento.
                if (rTempData["need_area"].ToString().ToUpper() == "INV" && nomeProgetto != "Progetto investimento")
                {
                    row["AreaProgetto"] += " / " + nomeProgetto;                    
                }
                                             
                row["Descrizione"] = rTempData["Descrizione"];
                // Default empty image, replaced below only when a contract qualifies.
                row["<IMAGE>"] = String.Empty;

                row["Tipo_Prodotto"] = rTempData["Tipo_Prodotto"];

                //C6C-1415: imposto l'immagine solo se è un prodotto di tipo CC
                if (row["Contratto"].ToString().IndexOf("VP") > 0 && row["Tipo_Prodotto"].ToString().Trim() == "CC")
                    row["<IMAGE>"] = WebConfigParameter.getParameter("SavingMap");

                //SAVING MAP SU I@W
                else
                {
                    // Reached when the VP/CC case above did not apply. For a contract code with FO
                    // at a position greater than zero, a stored-procedure call for that row
                    // decides whether the image is set.
                    if (row["Contratto"].ToString().IndexOf("FO") > 0)
                    {
                        if (isSavingMap(dataThread.Rete, dataThread.CodiceFiscale.Trim(), row["Contratto"].ToString().Trim(), dataThread.Periodico))
                            row["<IMAGE>"] = WebConfigParameter.getParameter("SavingMap");
                    }
                }

                // The displayed value is formatted by FormatNum, while the total below adds the
                // raw value; the cast to decimal there requires Controvalore to be a non-null
                // decimal.
                row["Controvalore"] = objFormatNum.ConvertNum(rTempData["Controvalore"]);
                row["DataSottoscrizione"] = rTempData["DataSottoscrizione"];
                s88.DatiTabella.Rows.Add(row);

                // The raw value is added before the n.d. check below, so rows shown as n.d. still
                // count in the total.
                totPat += (decimal)rTempData["Controvalore"];

                //C6C-694 : per le descrizioni specifiche il controvalore è valorizzato a "n.d."
                if (row["Descrizione"].ToString() == "CR FERRARA-16 TV SUB" ||
                    row["Descrizione"].ToString() == "B MARCHE-2015 SUB TV" ||
                    row["Descrizione"].ToString() == "B MARCHE 18 6% SUB" ||
                    row["Descrizione"].ToString() == "BCA MARCHE FRN 16" ||
                    row["Descrizione"].ToString() == "B MARCHE 12/18 6%" ||
                    row["Descrizione"].ToString() == "BCA MARCHE FRN 17" ||
                    row["Descrizione"].ToString() == "BP ETRURIA-16 STUSUB" ||
                    row["Descrizione"].ToString() == "BP ETRURIA 17 SUB TV" ||
                    row["Descrizione"].ToString() == "B ETRURIA 18 3,5%SUB" ||
                    row["Descrizione"].ToString() == "B ETRURIA 13-23 5%" ||
                    row["Descrizione"].ToString() == "BP ETRUR 16 STDW SUB" ||
                    row["Descrizione"].ToString() == "BP ETRURIA 17 SUB SU" ||
                    row["Descrizione"].ToString() == "CRCHIETI-16 STUP SUB" ||
                    row["Descrizione"].ToString() == "CR FERRARA-17 TV SUB")
                {

                    // Only the displayed cell is replaced with the text n.d. for the listed
                    // descriptions; the amount already added to totPat stays.
                    row["Controvalore"] = "n.d.";
                }
            }

            row = s88.Totale.NewRow();
            row["Descrizione"] = "TOTALE PATRIMONIO NON RAPPRESENTABILE";
            row["Valore"] = objFormatNum.ConvertNum(totPat);
            s88.Totale.Rows.Add(row);

            dataSecserResult.DatiSezione = s88;
            // Esito is the number of detail rows, so it is zero when the filter or the source left
            // no rows.
            dataSecserResult.Esito = s88.DatiTabella.Rows.Count;




            return dataSecserResult;

    }//end getDataSection

    /// <summary>
    /// Write-only property; assigning it enables filtering for this instance, even when the
    /// assigned list is empty.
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
    /// Richiamo on m@rtservices della stored che verifica se il dosjier è un savingmap o meno
    /// </summary>
    /// <returns>true : è accessibile<br/>false:  non è accessibile</returns>
    public Boolean isSavingMap(String pRete, String pCodFis, String pContratto, Boolean pPeriodico)
    {

        //recupero i valori dei parametri
        List<Parametro> parametri = new List<Parametro>
            { 
                new Parametro  { Direction = ParameterDirection.Input, DbType = DbType.String,
                                 ParameterName = "Rete", Value = pRete },
                new Parametro  { Direction = ParameterDirection.Input, DbType = DbType.String,
                                 ParameterName = "CodFis", Value = pCodFis },
                new Parametro  { Direction = ParameterDirection.Input, DbType = DbType.String,
                                 ParameterName = "CodConf", Value = pContratto }
            };

        // The Periodico flag chooses the procedure: the C6MartPeriodico schema for periodic runs
        // and the C6Mart schema otherwise. Both get the same three input parameters.
        String Stp = "";
        if (pPeriodico)
            Stp = "[C6MartPeriodico].[PL_SavingMap]";
        else
            Stp = "[C6Mart].[PL_SavingMap]";

        DataAccessLayer.DataAccessDE dataAccess = new DataAccessLayer.DataAccessDE(DBProvider.DBSqlServer);

        DataTable objTableResult = dataAccess.ExecuteDataTableStoredProcedure(DBProvider.DBSqlServer, Stp, parametri);

        // A null result or a result with no rows gives false. Otherwise only the first cell of the
        // first row is read, and any text other than 0 gives true.
        if (objTableResult == null || objTableResult.Rows.Count == 0)
            return false;
        else
        {
            if (objTableResult.Rows[0][0].ToString() == "0")
                return false;
            else
                return true;
        }



    }//isSavingMap 


    #endregion

    #region private

    #endregion

    #endregion
}
