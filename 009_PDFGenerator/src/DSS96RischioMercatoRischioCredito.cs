/*
 * Builds the market-risk and credit-risk report section and holds shared numeric helpers.
 * DSS96RischioMercatoRischioCredito reads the section rows and splits the intermediary totals
 * carried on DataThread into the network's own institute and all others. It then fills a
 * DataSetS96 with chart rows plus either diagnosis rows or monitoring and indicator rows,
 * depending on the report type. LibFunction rounds axis values and percentages by magnitude-based
 * rules. RischioRelativo_PesoPercentuale reads a DataTable set through DataSource and turns it
 * into per-area weights, current values or relative risks, adding the rounding gap to one entry so
 * the percentages reach 100.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using PDFGenerator;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;
using NLog;

//  Gestione della nuova sezione 96
public class DSS96RischioMercatoRischioCredito : IDataSection
{
    //---Logger per la gestione degli errori
    static private Logger logger = LogManager.GetCurrentClassLogger();

    #region costruttori
    /// <summary>
    /// Costruttore di default
    /// </summary>
    public DSS96RischioMercatoRischioCredito()
    {
    }

    #endregion

    #region metodi

    #region public

    /// <summary>
    /// Esegue l'iterazione del datatable contenente i risultati del profilo
    /// </summary>
    /// <param name="tabelleSessione"></param>
    /// <param name="querySql"></param>
    /// <param name="dataThread"></param>
    /// <returns></returns>
    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, String querySql, DataThread dataThread)
    {
        // Any exception raised while building the section is caught below and logged with the tax
        // code, and the method then returns null, so callers must handle a null result.
        try
        {

            DataSectionResult dataSecserResult = new DataSectionResult();
            DataSetS96 dataSetS96 = new DataSetS96();
            FormatNum objFormatNum = new FormatNum();
            DataTable objTempDataTable;            
            DataSetS96.DatiGraficoRow DatiGraficoRow;
            DataSetS96.DatiTabellaDiagnosiRow DatiTabellaDiagnosiRow;
            DataSetS96.DatiTabellaMonitoraggioRow DatiTabellaMonitoraggioRow;
            DataSetS96.IndicatoriRow IndicatoriRow;
            bool IsMonitoraggio;
            //C6C-37840 
            DataView dataView;
            DataTable dt;

            decimal percentage;
            decimal percentuale_bfid, controvalore_bfid, controvalore_diverso, percentuale_diverso;

            // Normalised institute names (spaces removed, upper case) that intermediary
            // descriptions are compared with; the network code in dataThread.Rete decides which
            // one applies.
            var BancaEltaRa = "BANCAELTARA";
            var GalvoNexInvest = "GALVONEXINVEST";
            var istituto = string.Empty;

            // Normalised InstituteName values that identify the own-network holdings row and the
            // other-institutes row in the section data.
            var patrimonioBancaEltaRa = "PATRIMONIOBANCAELTARA";
            var patrimonioGalvoNexInvest = "PATRIMONIOGALVONEXINVEST";
            var patrimonioAltriIstituti = "PATRIMONIOALTRIISTITUTI";

            var tipopatrimonio = string.Empty;
            var descrizioneistituto = string.Empty;


            objTempDataTable = PDFGenerator.BusinessLayer.SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

            // The report type decides where each row goes: to monitoring rows plus indicators, or
            // to diagnosis rows.
            IsMonitoraggio = (dataThread.TipoReport.ToUpper() == "MONITORAGGIO");

            //C6C-37840 25/02/2016  
            dataView = new DataView(objTempDataTable);

            // With fewer than three source rows, the row whose InstituteName is Patrimonio
            // Complessivo is filtered out. With three or more it stays and is processed like any
            // other row.
            if (objTempDataTable.Rows.Count < 3)
                dataView.RowFilter = "InstituteName <> 'Patrimonio Complessivo'";

            dt = dataView.ToTable();          

            percentage = default(decimal);
            percentuale_bfid = default(decimal);
            controvalore_bfid = default(decimal);
            controvalore_diverso = default(decimal);
            percentuale_diverso = default(decimal);
            
            // Splits the intermediary rows into two sums. Rows whose normalised Descrizione equals
            // the network's institute name go into the _bfid totals, and all other rows go into
            // the _diverso totals. For a network code other than F or S, istituto stays empty, so
            // every row whose description is non-empty after removing spaces lands in _diverso.
            if (dataThread.DtDSS6Intermediari != null && dataThread.DtDSS6Intermediari.Rows.Count > 0)
            {
                if (dataThread.Rete.ToUpper().Equals("F"))
                {
                    istituto = BancaEltaRa;
                    tipopatrimonio = patrimonioBancaEltaRa;
                }
                else if (dataThread.Rete.ToUpper().Equals("S"))
                {
                    istituto = GalvoNexInvest;
                    tipopatrimonio = patrimonioGalvoNexInvest;
                }

                for (int x = 0; x < dataThread.DtDSS6Intermediari.Rows.Count; x++)
                {
                    // Removing spaces and upper-casing lets a description written with spaces or
                    // in mixed case match the constant.
                    descrizioneistituto = dataThread.DtDSS6Intermediari.Rows[x]["Descrizione"].ToString().Replace(" ", string.Empty).ToUpper();

                    if (descrizioneistituto.Equals(istituto))
                    {
                        controvalore_bfid += Convert.ToDecimal(dataThread.DtDSS6Intermediari.Rows[x]["Controvalore"]);                
                        percentuale_bfid += Convert.ToDecimal(dataThread.DtDSS6Intermediari.Rows[x]["Percentuale"]);
                        continue;
                    }
                    else
                    {
                        controvalore_diverso += Convert.ToDecimal(dataThread.DtDSS6Intermediari.Rows[x]["Controvalore"]);
                        percentuale_diverso += Convert.ToDecimal(dataThread.DtDSS6Intermediari.Rows[x]["Percentuale"]);
                    }
                }
            }



            // Each source row yields one chart row. It also yields either one diagnosis row or one
            // monitoring row plus one indicator row; the row objects not used for the current
            // report type are discarded.
            foreach (DataRow item in dt.Rows)
            {
                DatiGraficoRow          = dataSetS96.DatiGrafico.NewDatiGraficoRow();
                DatiTabellaDiagnosiRow  = dataSetS96.DatiTabellaDiagnosi.NewDatiTabellaDiagnosiRow();
                DatiTabellaMonitoraggioRow = dataSetS96.DatiTabellaMonitoraggio.NewDatiTabellaMonitoraggioRow();
                IndicatoriRow = dataSetS96.Indicatori.NewIndicatoriRow();

                DatiGraficoRow.DescrizionePatrimonio    = item["InstituteName"].ToString();
                // Table descriptions are indented with four spaces, while the chart description is
                // not.
                if (IsMonitoraggio)
                    DatiTabellaMonitoraggioRow.DescrizionePatrimonio = "    " + item["InstituteName"].ToString();
                else
                    DatiTabellaDiagnosiRow.DescrizionePatrimonio = "    " + item["InstituteName"].ToString();

                // A text value in riskClassString takes precedence over the numeric riskClass.
                // When the text is null, riskClass must convert to Int16 and is mapped to a class
                // name through UtilityBusinessLayer.
                if (item["riskClassString"] != DBNull.Value)
                {
                    DatiGraficoRow.ClasseRischioCreditoStr = item["riskClassString"].ToString();

                    if (IsMonitoraggio)
                        DatiTabellaMonitoraggioRow.RischioCredito = DatiGraficoRow.ClasseRischioCreditoStr;
                    else
                        DatiTabellaDiagnosiRow.RischioCredito = DatiGraficoRow.ClasseRischioCreditoStr;
                }
                else
                {   
                    DatiGraficoRow.ClasseRischioCredito     = Convert.ToInt16(item["riskClass"]);

                    if (IsMonitoraggio)
                        DatiTabellaMonitoraggioRow.RischioCredito = UtilityBusinessLayer.GetRiskCreditClassName(DatiGraficoRow.ClasseRischioCredito.ToString());                        
                    else
                        DatiTabellaDiagnosiRow.RischioCredito = UtilityBusinessLayer.GetRiskCreditClassName(DatiGraficoRow.ClasseRischioCredito.ToString());

                }

                // A null maximum is stored as the text N.C. instead of a number; the same rule
                // applies to varMax below.
                if (item["riskClassMax"] == DBNull.Value)
                    DatiGraficoRow.RischioCreditoMaxStr = "N.C.";
                else
                    DatiGraficoRow.RischioCreditoMax        = Convert.ToInt16(item["riskClassMax"]);
                    



                if (item["varString"] != DBNull.Value)
                {
                    DatiGraficoRow.RischioMercatoStr = item["varString"].ToString();

                    if (IsMonitoraggio)
                        DatiTabellaMonitoraggioRow.RischioMercato = DatiGraficoRow.RischioMercatoStr;
                    else
                        DatiTabellaDiagnosiRow.RischioMercato = DatiGraficoRow.RischioMercatoStr;
                }
                else
                {
                    // Numeric market risk is rounded to 2 decimals with Math.Round's default
                    // to-even midpoint rule, unlike the away-from-zero rounding used for
                    // percentages below.
                    DatiGraficoRow.RischioMercato = Math.Round(Convert.ToDecimal(item["var"]), 2);

                    if (IsMonitoraggio)
                        DatiTabellaMonitoraggioRow.RischioMercato = DatiGraficoRow.RischioMercato.ToString();
                    else
                        DatiTabellaDiagnosiRow.RischioMercato = DatiGraficoRow.RischioMercato.ToString();
                }

                // A non-null varMax goes through SoglieVar.ConvOld before conversion to decimal.
                if (item["varMax"] == DBNull.Value)
                    DatiGraficoRow.RischioMercatoMaxStr = "N.C.";
                else
                    DatiGraficoRow.RischioMercatoMax = Convert.ToDecimal(SoglieVar.ConvOld(item["varMax"]));



                if (item["coverageString"] != DBNull.Value)
                {
                    DatiGraficoRow.CoperturaStr = item["coverageString"].ToString();

                    if (IsMonitoraggio)
                        DatiTabellaMonitoraggioRow.Copertura = DatiGraficoRow.CoperturaStr;
                    else
                        DatiTabellaDiagnosiRow.Copertura = DatiGraficoRow.CoperturaStr;
                }
                else
                {
                    // Numeric coverage is rounded to 2 decimals in the same way as market risk; a
                    // text coverageString replaces it.
                    DatiGraficoRow.Copertura = Math.Round(Convert.ToDecimal(item["coverage"]), 2);

                    if (IsMonitoraggio)
                        DatiTabellaMonitoraggioRow.Copertura = DatiGraficoRow.Copertura.ToString();
                    else
                        DatiTabellaDiagnosiRow.Copertura = DatiGraficoRow.Copertura.ToString();
                }

                // UllyPrec is fixed at 0.01 when credit risk came as text; otherwise it is read
                // from Ully_perc.
                if (item["riskClassString"] != DBNull.Value)
                    DatiGraficoRow.UllyPrec = 0.01M;
                else
                    DatiGraficoRow.UllyPrec = Convert.ToDecimal(item["Ully_perc"]);


                // Profilo is set to A only when profiloIsAct is true; otherwise the column is left
                // unset.
                if (dataThread.profiloIsAct)
                    DatiGraficoRow.Profilo = "A";
                 
                // Chart rows are added in both report types, so Esito below counts every processed
                // source row.
                dataSetS96.DatiGrafico.AddDatiGraficoRow(DatiGraficoRow);

                if (!IsMonitoraggio)
                {
                    if (dataThread.DtDSS6Intermediari != null && dataThread.DtDSS6Intermediari.Rows.Count > 0)
                    {
                        descrizioneistituto = item["InstituteName"].ToString().Replace(" ", string.Empty).ToUpper();

                        // Own-network holdings row: the value comes from the row's CTV and the
                        // percentage from the summed intermediary percentages, which are not
                        // rounded here.
                        if (descrizioneistituto.Equals(tipopatrimonio))
                        {
                            DatiTabellaDiagnosiRow.Controvalore = Convert.ToDecimal(item["CTV"]);
                            percentage = percentuale_bfid;
                        }
                        else if (descrizioneistituto.Equals(patrimonioAltriIstituti))
                        {
                            // Other-institutes row: both the value and the percentage come from
                            // the intermediary sums instead of from the row.
                            DatiTabellaDiagnosiRow.Controvalore = controvalore_diverso;
                            percentage = percentuale_diverso;
                        }
                        else
                        {
                            DatiTabellaDiagnosiRow.Controvalore = Convert.ToDecimal(item["CTV"]);
                            // Any other row uses its own CTV and its own percentage, rounded to 2
                            // decimals away from zero, so 12.345 becomes 12.35.
                            percentage = Math.Round(Convert.ToDecimal(item["percentage"]), 2, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        // Without intermediary data, every row uses its own CTV and rounded
                        // percentage.
                        DatiTabellaDiagnosiRow.Controvalore = Convert.ToDecimal(item["CTV"]);
                        percentage = Math.Round(Convert.ToDecimal(item["percentage"]), 2, MidpointRounding.AwayFromZero);
                    }

                    DatiTabellaDiagnosiRow.Percentuale = percentage;

                    dataSetS96.DatiTabellaDiagnosi.AddDatiTabellaDiagnosiRow(DatiTabellaDiagnosiRow);
                }

                if (IsMonitoraggio)
                {

                    // Indicator flags go through Convert.ToBoolean, so these columns must hold
                    // booleans or values convertible to them.
                    IndicatoriRow.Complessita = Convert.ToBoolean(item["ComplexityIsOk"]);
                    IndicatoriRow.RischioMercato = Convert.ToBoolean(item["VarIsOk"]);
                    IndicatoriRow.RischioCredito = Convert.ToBoolean(item["RiskClassIsOk"]);

                    dataSetS96.DatiTabellaMonitoraggio.AddDatiTabellaMonitoraggioRow(DatiTabellaMonitoraggioRow);
                    dataSetS96.Indicatori.AddIndicatoriRow(IndicatoriRow);
                }
            }

            // Esito is the count of chart rows, equal to the number of rows left after the
            // Patrimonio Complessivo filter.
            dataSecserResult.Esito = dataSetS96.DatiGrafico.Rows.Count;
            dataSecserResult.DatiSezione = dataSetS96;

            return dataSecserResult;
        }
        catch (Exception e)
        {
            // Logging is wrapped so that a failure while logging, such as reading CodiceFiscale,
            // cannot escape; the method still returns null.
            try
            {
                logger.Error(e.Message + " " + dataThread.CodiceFiscale);
            }
            catch (Exception) { }
        }
        return null;
        
    }//end getDataSection

    #endregion

    #region private

    #endregion

    #endregion
}

/// <summary>
/// Contiene i metodi comuni utilizzati all'interno del C6
/// </summary>
public static class LibFunction
{
    #region enum

    /// <summary>
    /// Tipo di arrotondamento da utilizzare
    /// eccesso    : per eccesso
    /// difetto    : per difetto
    /// arbitrario : tipico dell'intero C6
    /// </summary>
    public enum tipoArrotondamento
    {
        eccesso,
        difetto,
        arbitrario
    }

    #endregion

    #region metodi

    #region public

    /// <summary>
    /// Arrotonda un valore in base alle regole di arrotondamento condivise per tutto l'intero C6
    /// </summary>
    /// <param name="valore">Stringa contenente il valore numerico da arrotondare</param>
    /// <param name="tipo">Metodo di arrotondamento da utilizzare: ecceso, difetto o arbitrario</param>
    /// <returns>Valore double contenente l'arrotondamento richiesto</returns>
    public static double ArrotondaAxis(double valore, tipoArrotondamento tipo)
    {
        // Keeps the leading digits of the integer part, rounds them and scales them back. Divisore
        // sets how many digits are kept: one for 3 or 4 integer digits, two for 5, three for 6,
        // four above 6. For 12345.6 there are 5 digits, so DatoTroncato is 10^3 = 1000 and Dato is
        // 12.3456. arbitrario gives 12000, eccesso 13000 and difetto 12000.
        double Dato, Risultato = 0;
        int Esponente, DatoTroncato = 1;
        bool bSegno = false;

        // Zero returns at once. Negatives are rounded on their absolute value and negated at the
        // end, so eccesso moves them away from zero as well.
        if (valore == 0)
            return 0;
        if (valore < 0)
        {
            bSegno = true;
            valore = Math.Abs(valore);

        }

        // Digit count of the integer part; 12345.6 gives 5, and any value below 1 gives 1 because
        // its integer part prints as 0.
        Esponente = System.Convert.ToString(Math.Truncate(Math.Abs(valore))).Length;
        int Divisore;
        if (Esponente == 5)
            Divisore = 1;
        else if (Esponente == 6)
            Divisore = 2;
        else if (Esponente > 6)
            Divisore = 3;
        else
            Divisore = 0;
        // With up to two integer digits no scaling is applied, so 42.3 is rounded as it is
        // (arbitrario gives 42). With 3 or 4 digits only the first digit is kept: 345.2 gives
        // DatoTroncato 100 and Dato 3.452, and arbitrario gives 300.
        if (Esponente > 2)
        {
            // Convert.ToInt32 throws OverflowException once the power exceeds the Int32 range,
            // which happens from 14 integer digits upward (10^10).
            DatoTroncato = System.Convert.ToInt32(Math.Pow(10, Convert.ToDouble(Esponente - Divisore - 1)));
            Dato = valore / Convert.ToDouble(DatoTroncato);
        }
        else
        {
            DatoTroncato = 1;
            Dato = valore;
        }
        switch (tipo)
        {
            case tipoArrotondamento.eccesso:
                // When the scaled value is exactly 1, eccesso skips the half step, so 1000 stays
                // 1000 instead of becoming 2000.
                if (Dato == 1)
                    Risultato = Math.Round(Dato, MidpointRounding.AwayFromZero) * DatoTroncato;
                else
                    Risultato = Math.Round(Dato + 0.5, MidpointRounding.AwayFromZero) * DatoTroncato;
                break;
            case tipoArrotondamento.difetto:
                // difetto drops the fraction of the scaled value: 12.3456 becomes 12, so 12345.6
                // gives 12000.
                Risultato = Math.Floor(Dato) * DatoTroncato;
                break;
            default:
                // arbitrario, and any other enum value, rounds half away from zero, so a scaled
                // 12.5 becomes 13.
                Risultato = Math.Round(Dato, MidpointRounding.AwayFromZero) * DatoTroncato;
                break;
        }

        if (bSegno)
            return Risultato * -1;
        else
            return Risultato;
    }

    /// <summary>
    /// Arrotonda un valore in base alle regole di arrotondamento percentuale condivise per tutto l'intero C6
    /// </summary>
    /// <param name="valore">Stringa contenente il valore numerico da arrotondare</param>
    /// <param name="tipo">Metodo di arrotondamento da utilizzare: ecceso, difetto o arbitrario</param>
    /// <returns>Valore double contenente l'arrotondamento richiesto</returns>
    public static double ArrotondaPercentuale(double valore, tipoArrotondamento tipo)
    {
        // Works only on the truncated integer part, so the fraction never changes the result. For
        // 12.7 dato is 12: eccesso gives Round(12.5, away from zero) = 13, difetto gives
        // Floor(11.5) = 11 and arbitrario gives Ceiling(12) = 12. Input 12.0 produces the same
        // three results.
        double dato, Risultato = 0;
        bool bSegno = false;

        // Zero returns at once. Negatives are processed as positive and then negated, so -12.7
        // with eccesso gives -13.
        if (valore == 0)
            return 0;
        if (valore < 0)
        {
            bSegno = true;
            valore = Math.Abs(valore);

        }

        dato = Math.Truncate(Math.Abs(valore));

        switch (tipo)
        {
            case tipoArrotondamento.eccesso:
                Risultato = Math.Round(dato + 0.5, MidpointRounding.AwayFromZero);
                break;
            case tipoArrotondamento.difetto:
                Risultato = Math.Floor(dato - 0.5);
                break;
            default:
                Risultato = Math.Ceiling(dato);
                break;
        }

        if (bSegno)
            return Risultato * -1;
        else
            return Risultato;
    }

    #endregion

    #region private

    #endregion

    #endregion
}

/// <summary>
/// Classe che restituisce un oggetto col peso percentuale e il rischio relativo
/// </summary>
public class RischioRelativo_PesoPercentuale
{

    #region proprietà

    private string _area;
    private string _nomeprogetto;
    private decimal _rischio;
    private string _rischiostring;
    private decimal _peso;
    /// <summary>
    /// Source table read by the calcola methods; it must be set through DataSource before any of
    /// them is called.
    /// </summary>
    private DataTable _datasource;

    #endregion

    #region costruttori

    /// <summary>
    /// Costruttore di default. Inizializza i parametri con valori di default
    /// </summary>
    public RischioRelativo_PesoPercentuale()
    {
    }

    /// <summary>
    /// Costruttore specializzato. Inizializza i parametri in base i valori passati nel costruttore.
    /// </summary>
    /// <param name="area">descrizione dell'area</param>
    /// <param name="rischio">rischio</param>
    /// <param name="rischiostring">rischio String</param>
    /// <param name="peso">peso</param>
    public RischioRelativo_PesoPercentuale(string area, string nomeprogetto, decimal rischio, string rischiostring, decimal peso)
    {
        // Used by calcolaPeso and calcolaRischio to hold one result entry; entries built this way
        // leave _datasource null.
        _area = area;
        _rischio = rischio;
        _rischiostring = rischiostring;
        _peso = peso;
        _nomeprogetto = nomeprogetto;
    }

    #endregion

    #region metodi

    #region public

    /// <summary>
    /// Input for calcolaPeso, calcolaControvaloriAttuali and calcolaRischio; those methods read its
    /// rows and do not change them.
    /// </summary>
    public DataTable DataSource
    {
        get
        {
            return _datasource;
        }
        set
        {
            _datasource = value;
        }

    }
    /// <summary>
    /// area
    /// </summary>
    public string Area
    {
        get
        {
            return _area;
        }
        set
        {
            _area = value;
        }

    }

    public string NomeProgetto
    {
        get
        {
            return _nomeprogetto;
        }
        set
        {
            _nomeprogetto = value;
        }
    }

    /// <summary>
    /// rischio
    /// </summary>
    public decimal Rischio
    {
        get
        {
            return _rischio;
        }
        set
        {
            _rischio = value;
        }

    }
    /// <summary>
    /// rischiostring
    /// </summary>
    public string RischioString
    {
        get
        {
            return _rischiostring;
        }
        set
        {
            _rischiostring = value;
        }

    }
    /// <summary>
    /// peso
    /// </summary>
    public decimal Peso
    {
        get
        {
            return _peso;
        }
        set
        {
            _peso = value;
        }

    }






    #endregion

    public System.Data.DataTable calcolaPeso()
    {

        // Returns one row per source row whose need_area is not na, holding its share of the
        // summed current value of the Ext, Liq, Inv, Pre and Ris areas. A CONTROVALOREATTUALE of
        // 250 with a sum of 1000 gives 25.00. ArrotondaLista then adds any rounding gap to one
        // entry so the shares total 100.
        DataTable dtResult = new DataTable("dtResult");

        dtResult.Columns.Add("AreaBisogno");
        dtResult.Columns.Add("NomeProgetto");
        dtResult.Columns.Add("PesoPercentuale", typeof(decimal));


        decimal ControvaloreTotProdotti = 0.0m;
        decimal TotaleControvaloriArea = 0;
        decimal controvaloreAttualeDouble = 0.0m;
        decimal totaleRischioControvalore;



        List<RischioRelativo_PesoPercentuale> liRischioControvalore = new List<RischioRelativo_PesoPercentuale>();

        //29/07/2013 Bisogna prendere la lista delle aree presenti effettivamente nel prodotto. Infatti mo' in Axis ci sono altre aree dove aver bisogno non è inserito a db
        //perciò ho bisogno di sapere quali sono effettivamente le aree che mi interessano
        System.Data.DataView dw = new DataView(this._datasource);
        // Distinct need_area values in the data, so each area is visited once and its rows are
        // fetched together below.
        DataTable productSection = dw.ToTable(true, "need_area");

        // An empty source gives null rather than an empty table.
        if (productSection.Rows.Count == 0)
            return null;

        foreach (DataRow det in productSection.Rows)
        {
            // Rows whose area is na, in any letter case, are left out of the result.
            if (det["need_area"].ToString().ToLower() != "na")
            {
                // ora recupero il singolo rischio dato dal prodotto per area e il controvalore attuale di tutti i prodotti
                DataRow[] row = this._datasource.Select("need_area ='" + det["need_area"].ToString().Replace("'", "''") + "'");

                foreach (DataRow r in row)
                {
                    controvaloreAttualeDouble = (decimal)Convert.ToDecimal(r["CONTROVALOREATTUALE"]);

                    totaleRischioControvalore = Math.Round(controvaloreAttualeDouble, 2);
                    // The divisor depends only on the table, not on the row; a zero divisor gives
                    // weight 0 instead of a division by zero.
                    TotaleControvaloriArea = recuperaDivisorePeso(this._datasource);//AREA
                    if (TotaleControvaloriArea == 0)
                        ControvaloreTotProdotti = 0;
                    else
                        ControvaloreTotProdotti = Math.Round(totaleRischioControvalore / TotaleControvaloriArea * 100, 2);

                    // Rischio is left at 0 and the risk text empty; only Peso is read from these
                    // entries.
                    liRischioControvalore.Add(new RischioRelativo_PesoPercentuale(r["NEED_AREA"].ToString(), r["nome_progetto"].ToString(), 0.0m, "", ControvaloreTotProdotti));
                    TotaleControvaloriArea = 0.0m;
                }
            }
            
        }

        // May reorder the list and add the rounding difference to one area and project; the result
        // rows follow the returned order.
        liRischioControvalore = ArrotondaLista(liRischioControvalore, TipoRitorno.PESO);

        foreach (RischioRelativo_PesoPercentuale ril in liRischioControvalore)
        {
            DataRow rowPercentage = dtResult.NewRow();
            rowPercentage["AreaBisogno"] = ril.Area;
            rowPercentage["NomeProgetto"] = ril.NomeProgetto;
            rowPercentage["PesoPercentuale"] = ril.Peso;
            dtResult.Rows.Add(rowPercentage);
        }



        return dtResult;
    }

    /// <summary>
    /// Calcolo dei Controvalori Attuali
    /// </summary>
    /// <returns></returns>
    public System.Data.DataTable calcolaControvaloriAttuali()
    {

        // Copies every source row, without grouping, into a table of area, project name, current
        // value and project order. A null value becomes 0, while ORDINAMENTO_PROGETTO must convert
        // to an integer.
        DataTable dtResult = new DataTable("dtResult");

        dtResult.Columns.Add("AreaBisogno");
        dtResult.Columns.Add("NomeProgetto");
        dtResult.Columns.Add("ControvaloreTotale", typeof(decimal));
        dtResult.Columns.Add("Ordinamento_progetto", typeof(int));

        
        //10/12/2014: Inserite le righe perche si perdono le righe del dettaglio.



        //******** MEV 2014 *******************************************
        foreach (DataRow row_detail in this._datasource.Rows)
        {
            DataRow newRow = dtResult.NewRow();
            newRow["AreaBisogno"] = row_detail["need_area"].ToString();
            newRow["NomeProgetto"] = row_detail["nome_progetto"].ToString();
            newRow["ControvaloreTotale"] = (row_detail["ControvaloreAttuale"] == System.DBNull.Value) ? 0.0m : Convert.ToDecimal(row_detail["ControvaloreAttuale"]);
            newRow["Ordinamento_progetto"] = Convert.ToInt32(row_detail["ORDINAMENTO_PROGETTO"]);
            dtResult.Rows.Add(newRow);
        }



        return dtResult;
    }    

    /// <summary>
    /// Calcolo del rischio
    /// </summary>
    /// <returns></returns>
    public System.Data.DataTable calcolaRischio()
    {
         
        // ------------------------------------------------------------
        DataTable dtResult = new DataTable("dtResult");


        // Result columns hold the numeric relative risk and a text column that carries n.c. when
        // the source marks the area risk that way.
        dtResult.Columns.Add("AreaBisogno");
        dtResult.Columns.Add("NomeProgetto");
        dtResult.Columns.Add("RischioRelativo", typeof(decimal));
        dtResult.Columns.Add("RischioRelativoString");

        decimal varneedarea;
        decimal prodrischioareapercentprodotto = 0.0m;

        decimal RischioData;
        decimal TotaleControvaloriArea = 0;
        decimal controvaloreAttualeDouble = 0.0m;
        RischioData = 0.0m;
        varneedarea = 0;
        string VarNumericaStringa = string.Empty;

        // uso questa lista per gestire le righe di dettaglio
        List<RischioRelativo_PesoPercentuale> liRischioControvalore = new List<RischioRelativo_PesoPercentuale>();
        List<Rischio> liRischio = new List<Rischio>();
        //*******


        if (this._datasource.Rows.Count == 0)
            return null;


        // Each source row gives one entry: var_needarea times the current value, as a percentage
        // of the sum from recuperaDivisoreRischio. A var of 0.05 and a value of 2000 give 100;
        // with a divisor of 400 the entry is 25.00. A null var or a zero product leaves the entry
        // at 0.
        foreach (DataRow row_detail in this._datasource.Rows)
        {
            prodrischioareapercentprodotto = 0.0m;
            //-------
            // ora recupero il var relativo ad ogni area presente in sessione  e il controvalore attuale di tutti i prodotti
            varneedarea = (row_detail["var_needarea"] == System.DBNull.Value) ? 0 : Convert.ToDecimal(row_detail["var_needarea"]);
            controvaloreAttualeDouble = Convert.ToDecimal(row_detail["controvaloreattuale"]);
            VarNumericaStringa = string.Empty;
            RischioData = varneedarea * controvaloreAttualeDouble;

            //le aree di bisogno senza prodotti associati                
            if (RischioData != 0)
            {
                TotaleControvaloriArea = recuperaDivisoreRischio(this._datasource);
                if (TotaleControvaloriArea == 0)
                    prodrischioareapercentprodotto = 0;
                else
                    prodrischioareapercentprodotto = Math.Round(((RischioData) * 100) / TotaleControvaloriArea, 2);
            }

            // The n.c. text is kept alongside the numeric value; any other text in
            // var_needareastring leaves it empty.
            if (row_detail["var_needareastring"].ToString().ToLower() == "n.c.")
                VarNumericaStringa = "n.c.";

            liRischioControvalore.Add(new RischioRelativo_PesoPercentuale(row_detail["NEED_AREA"].ToString(), row_detail["nome_progetto"].ToString(), prodrischioareapercentprodotto, VarNumericaStringa, 0.0m));
        }


        // Same rounding correction as in calcolaPeso, applied to the Rischio values.
        liRischioControvalore = ArrotondaLista(liRischioControvalore, TipoRitorno.RISCHIO);

        foreach (RischioRelativo_PesoPercentuale ril in liRischioControvalore)
        {
            DataRow rowPercentage = dtResult.NewRow();
            rowPercentage["AreaBisogno"] = ril.Area;
            rowPercentage["NomeProgetto"] = ril.NomeProgetto;
            rowPercentage["RischioRelativo"] = ril.Rischio;
            rowPercentage["RischioRelativoString"] = ril.RischioString;

            dtResult.Rows.Add(rowPercentage);
        }

        return dtResult;
    }


    #endregion
    #region divisori
    /// <summary>
    /// Sums value times risk across the areas. For Ext, Liq, Pre and Ris, the area's total current
    /// value is multiplied by the var_needarea of its first row, so one risk figure stands for the
    /// whole area. Inv rows are multiplied one by one with their own var. Each product is rounded
    /// to 2 decimals before it is added.
    /// </summary>
    private decimal recuperaDivisoreRischio(System.Data.DataTable dt)
    {
        decimal divisore = 0.0m, controvalore = 0.0m, rischio = 0.0m;

        //EXTRA RENDIMENTO
        object sumObjectEXT = dt.Compute("Sum(CONTROVALOREATTUALE)", "NEED_AREA='Ext'");
        DataRow[] rowsEXT = dt.Select("NEED_AREA='Ext'");
        // Compute returns DBNull when no row matches, and its text is empty, so a missing area
        // counts as 0. Only a positive sum is used, which also ensures rowsEXT has a first row;
        // the same pattern repeats for Liq, Pre and Ris.
        if (sumObjectEXT.ToString() == string.Empty)
            sumObjectEXT = 0.0m;
        if (Convert.ToDecimal(sumObjectEXT) > 0)
        {
            controvalore = Convert.ToDecimal(sumObjectEXT);
            rischio = (rowsEXT[0]["var_needarea"] == System.DBNull.Value) ? 0 : Convert.ToDecimal(rowsEXT[0]["var_needarea"]);
            divisore += Math.Round((controvalore * rischio), 2);
        }

        //LIQUIDITA
        object sumObjectLIQ = dt.Compute("Sum(CONTROVALOREATTUALE)", "NEED_AREA='Liq'");
        DataRow[] rowsLIQ = dt.Select("NEED_AREA='Liq'");
        if (sumObjectLIQ.ToString() == string.Empty)
            sumObjectLIQ = 0.0m;
        if (Convert.ToDecimal(sumObjectLIQ) > 0)
        {
            controvalore = Convert.ToDecimal(sumObjectLIQ);
            rischio = (rowsLIQ[0]["var_needarea"] == System.DBNull.Value) ? 0 : Convert.ToDecimal(rowsLIQ[0]["var_needarea"]);
            divisore += Math.Round((controvalore * rischio), 2);
        }

        //INVESTIMENTO
        System.Data.DataRow[] rowsINV = dt.Select("NEED_AREA='Inv'");
        // Investment rows are not grouped, so each may carry its own risk: rows of 1000 at 0.02
        // and 500 at 0.10 add 20 + 50 = 70.
        foreach (System.Data.DataRow r in rowsINV)
        {
            rischio = (r["var_needarea"] == System.DBNull.Value) ? 0 : Convert.ToDecimal(r["var_needarea"]);
            controvalore = Convert.ToDecimal(r["controvaloreattuale"]);
            divisore += Math.Round((controvalore * rischio), 2);
        }

        //PREVIDENZIALE
        object sumObjectPre = dt.Compute("Sum(CONTROVALOREATTUALE)", "NEED_AREA='Pre'");
        DataRow[] rowsPre = dt.Select("NEED_AREA='Pre'");
        if (sumObjectPre.ToString() == string.Empty)
            sumObjectPre = 0.0m;
        if (Convert.ToDecimal(sumObjectPre) > 0)
        {
            controvalore = Convert.ToDecimal(sumObjectPre);
            rischio = (rowsPre[0]["var_needarea"] == System.DBNull.Value) ? 0 : Convert.ToDecimal(rowsPre[0]["var_needarea"]);
            divisore += Math.Round((controvalore * rischio), 2);
        }

        //RISERVA
        object sumObjectRis = dt.Compute("Sum(CONTROVALOREATTUALE)", "NEED_AREA='Ris'");
        DataRow[] rowsRis = dt.Select("NEED_AREA='Ris'");
        if (sumObjectRis.ToString() == string.Empty)
            sumObjectRis = 0.0m;
        if (Convert.ToDecimal(sumObjectRis) > 0)
        {
            controvalore = Convert.ToDecimal(sumObjectRis);
            rischio = (rowsRis[0]["var_needarea"] == System.DBNull.Value) ? 0 : Convert.ToDecimal(rowsRis[0]["var_needarea"]);
            divisore += Math.Round((controvalore * rischio), 2);
        }

        return divisore;
    }

    /// <summary>
    /// Total current value of the Ext, Liq, Inv, Pre and Ris areas; rows of any other area, such as
    /// na, are not counted. A missing area adds 0, and unlike the risk divisor, negative sums are
    /// added as they are.
    /// </summary>
    private decimal recuperaDivisorePeso(System.Data.DataTable dt)
    {

        decimal divisore = 0.0m, ControvaloreTotProdotti = 0.0m;

        // EXTRA RENDIMENTO/////
        object sumObjectEXT = dt.Compute("Sum(CONTROVALOREATTUALE)", "NEED_AREA='Ext'");
        if (sumObjectEXT.ToString() == string.Empty)
            sumObjectEXT = 0.0m;
        ControvaloreTotProdotti = Convert.ToDecimal(sumObjectEXT);
        divisore += ControvaloreTotProdotti;
        //----

        //LIQUIDITA //////////
        object sumObjectLIQ = dt.Compute("Sum(CONTROVALOREATTUALE)", "NEED_AREA='Liq'");
        if (sumObjectLIQ.ToString() == string.Empty)
            sumObjectLIQ = 0.0m;
        ControvaloreTotProdotti = Convert.ToDecimal(sumObjectLIQ);
        divisore += ControvaloreTotProdotti;
        //----

        //INVESTIMENTI //////////
        object sumObjectInv = dt.Compute("Sum(CONTROVALOREATTUALE)", "NEED_AREA='Inv'");
        if (sumObjectInv.ToString() == string.Empty)
            sumObjectInv = 0.0m;

        ControvaloreTotProdotti = Convert.ToDecimal(sumObjectInv);
        divisore += ControvaloreTotProdotti;
        //----

        //PREVIDENZIALE///////////
        object sumObjectPre = dt.Compute("Sum(CONTROVALOREATTUALE)", "NEED_AREA='Pre'");
        if (sumObjectPre.ToString() == string.Empty)
            sumObjectPre = 0.0m;

        ControvaloreTotProdotti = Convert.ToDecimal(sumObjectPre);
        divisore += ControvaloreTotProdotti;
        //----

        // RISERVA/////
        object sumObjectRis = dt.Compute("Sum(CONTROVALOREATTUALE)", "NEED_AREA='Ris'");
        if (sumObjectRis.ToString() == string.Empty)
            sumObjectRis = 0.0m;

        ControvaloreTotProdotti = Convert.ToDecimal(sumObjectRis);
        divisore += ControvaloreTotProdotti;
        //----


        return divisore;
    }
    #endregion
    #region private

    /// <summary>
    /// Makes the rounded percentages reach 100 by adding the gap to one chosen entry. The total
    /// uses each value rounded to 2 decimals; when it is already 100, or the list is empty, the
    /// list comes back unchanged. Three entries of 33.33 total 99.99, so 0.01 is added to the
    /// chosen entry.
    /// </summary>
    private List<RischioRelativo_PesoPercentuale> ArrotondaLista(List<RischioRelativo_PesoPercentuale> listadaarrotondare, TipoRitorno tiporitorno)
    {
        decimal totale = 0.0m;

        foreach (RischioRelativo_PesoPercentuale rel in listadaarrotondare)
        {
            if (tiporitorno == TipoRitorno.RISCHIO)
                totale += Math.Round(rel.Rischio, 2);
            else
                totale += Math.Round(rel.Peso, 2);
        }

        if (totale != 100 && listadaarrotondare.Count > 0)
        {
            // Sorts the list in place with MyItemCompare for the value kind being corrected and
            // takes the last element after sorting as the default target.
            MyItemCompare mc = new MyItemCompare();
            mc.TipologiaRitorno = tiporitorno;
            listadaarrotondare.Sort(mc);
            RischioRelativo_PesoPercentuale rr = listadaarrotondare.ToArray()[listadaarrotondare.Count - 1];
            decimal sottrazione = 0.0m;
            decimal invrischiopeso = 0.0m;

            // Sums the values of all Inv entries; if that sum exceeds the target's value, the
            // target becomes the last Inv entry after the Inv entries are sorted.
            foreach (RischioRelativo_PesoPercentuale voce in listadaarrotondare)
            {
                if (voce.Area.ToLower() == "inv")
                {
                    if (tiporitorno == TipoRitorno.RISCHIO)
                        invrischiopeso += voce.Rischio;
                    else if (tiporitorno == TipoRitorno.PESO)
                        invrischiopeso += voce.Peso;
                }
            }

            if (tiporitorno == TipoRitorno.RISCHIO)
            {
                if (invrischiopeso > rr.Rischio)
                {
                    List<RischioRelativo_PesoPercentuale> lista = listadaarrotondare;
                    // FindAll returns a new list holding the same entry objects, so sorting it
                    // leaves the order of the main list as it is.
                    lista = listadaarrotondare.FindAll(r => r.Area.ToLower() == "inv");
                    lista.Sort(mc);
                    rr = lista.ToArray()[lista.Count - 1];
                }
            }
            else if (tiporitorno == TipoRitorno.PESO)
            {
                if (invrischiopeso > rr.Peso)
                {
                    List<RischioRelativo_PesoPercentuale> lista = listadaarrotondare;
                    lista = listadaarrotondare.FindAll(r => r.Area.ToLower() == "inv");
                    lista.Sort(mc);
                    rr = lista.ToArray()[lista.Count - 1];
                }
            }

            // A zero total leaves nothing to distribute, so no entry changes even though the total
            // differs from 100.
            if (totale == 0)
                sottrazione = 0.0m;
            else
                sottrazione = 100 - totale;

            // The target is matched by Area and NomeProgetto, and the entry objects are changed in
            // place, so the returned list carries the corrected value.
            foreach (RischioRelativo_PesoPercentuale rel in listadaarrotondare)
            {
                if (rel.Area == rr.Area && rel.NomeProgetto == rr.NomeProgetto)
                {
                    if (tiporitorno == TipoRitorno.PESO)
                        rel.Peso += sottrazione;
                    else
                        rel.Rischio += sottrazione;
                }
            }

            return listadaarrotondare;
        }
        else
        {
            return listadaarrotondare;
        }
    }
    

    #endregion
}
