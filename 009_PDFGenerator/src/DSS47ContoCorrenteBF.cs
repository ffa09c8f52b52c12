/*
 * Fills the current-account table of DataSetS47 from the section query and closes it with one
 * total row whose balance is the sum of all account balances.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PDFGenerator;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.LayoutEngine;
using System.Web;


public class DSS47ContoCorrenteBF: IDataSection
{
    public StructColor toBeFound;

	#region IDataSection Members
    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
    {        
        DataSectionResult risul = new DataSectionResult();
        DataTable dtContoCorrente = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

        DataRow drConti;
        decimal _totaleSaldoConti = 0;

        DataSetS47 ds = new DataSetS47();
        FormatNum fn = new FormatNum();
        
        // The total row is created before the loop and written on every iteration, so its Var ends
        // up holding the last input row's total variation. With no input rows it is still added,
        // with only the description and a zero balance.
        DataRow _drTotaliConti = ds.TotaleConti.NewRow();

        foreach (DataRow sm in dtContoCorrente.Rows)
        {
            drConti = ds.ContoCorrente.NewRow();
            drConti["Data"] = sm["datadiSottoscrizione"].ToString();
            drConti["Numero"] = sm["conto"];
            drConti["Saldo"] = sm["Controvalore"];

            if (sm["CreditRiskString"] != DBNull.Value)
                drConti["CreditRisk"] = sm["CreditRiskString"].ToString();
            else
                drConti["CreditRisk"] = UtilityBusinessLayer.GetRiskCreditClassName(sm["CreditRisk"].ToString());

            if (sm["VarString"] != DBNull.Value)
                drConti["Var"] = sm["VarString"].ToString();
            else
                drConti["Var"] = fn.ConvertNum(sm["Var"]);

            if (sm["totaleVarString"] != DBNull.Value)
                _drTotaliConti["Var"] = sm["totaleVarString"].ToString();
            else
                _drTotaliConti["Var"] = fn.ConvertNum(sm["totaleVar"]);

            ds.ContoCorrente.Rows.Add(drConti);

            // The direct cast requires Controvalore to arrive as a boxed decimal; a DBNull or any
            // other numeric type throws InvalidCastException. For example, balances of 100.50 and
            // -20.00 give a total of 80.50.
            _totaleSaldoConti += (decimal)sm["Controvalore"];
        }

        _drTotaliConti["Descrizione"] = "TOTALE CONTI CORRENTI";
        _drTotaliConti["Valore"] = _totaleSaldoConti;
        ds.TotaleConti.Rows.Add(_drTotaliConti);

        risul.DatiSezione = ds;
        risul.Esito = ds.ContoCorrente.Rows.Count;
        return risul;

    }
    #endregion
}
