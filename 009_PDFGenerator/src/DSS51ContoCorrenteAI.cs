/*
 * Copies the current accounts held at other institutions into DataSetS51 column by column. It then
 * appends a total row with the summed balance and a fixed zero VaR text.
 */
using System;
using System.Collections.Generic;
using PDFGenerator;
using PDFGenerator.BusinessLayer.DataSection;
using System.Data;
using PDFGenerator.BusinessLayer;
using ceTe.DynamicPDF.LayoutEngine;
using ceTe.DynamicPDF;
using DataAccessLayer;


public class DSS51ContoCorrenteAI: IDataSection
{
    public StructColor toBeFound;

    #region IDataSection Members

    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
    {
        DataTable dt;
        DataSectionResult risul = new DataSectionResult();
        DataSetS51 ds = new DataSetS51();

        dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
        DataRow dr;
        decimal _totaleSaldoConti = 0; 

        DataSetS51.ContoCorrenteRow _drContoConrrenteAI = ds.ContoCorrente.NewContoCorrenteRow();
        FormatNum fn = new FormatNum();
        foreach (DataRow sm in dt.Rows)
        {
            dr = ds.ContoCorrente.NewRow();
            dr["Intermediario"] = sm["intermediario"];
            dr["Numero"] = sm["contocorrente"];
            dr["Saldo"] = sm["saldo"];
            dr["VaR"] = sm["var"];            
            // Values are copied as raw objects with no FormatNum fallback, and credit risk is read
            // only from its string column.
            dr["CreditRisk"] = sm["creditRiskString"];
            ds.ContoCorrente.Rows.Add(dr);

            // The cast requires saldo to be a boxed decimal; a DBNull throws InvalidCastException.
            // For example, balances of 300 and 200 give a total of 500.
            _totaleSaldoConti += (decimal)sm["saldo"];
        }

        DataRow _drTotaliConti = ds.TotaleConti.NewRow();
        _drTotaliConti["Descrizione"] = "TOTALE CONTI CORRENTI";
        _drTotaliConti["Valore"] = _totaleSaldoConti;
        _drTotaliConti["VaR"] = "0,00";
        ds.TotaleConti.Rows.Add(_drTotaliConti);

        risul.DatiSezione = ds;
        risul.Esito = ds.ContoCorrente.Rows.Count;
        return risul;
    }

    /// <summary>
    /// Returns all rows for an empty name. Otherwise it filters by intermediario, doubling single
    /// quotes so the name stays one string literal in the filter expression.
    /// </summary>
    private DataRow[] getData(DataTable dt, string intermediario)
    {
        if (intermediario == string.Empty)
        {
            return dt.Select();
        }
        else
        {
            return dt.Select(" intermediario  = '" + intermediario.Replace("'", "''") + "'");
        }
    }
    #endregion
}
