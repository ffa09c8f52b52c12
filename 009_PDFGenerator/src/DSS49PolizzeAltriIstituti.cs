/*
 * Builds the policies table of DataSetS49 from the section query, copying each policy's fields.
 * Insured benefit and payment amount are summed into a single total row, which is added even when
 * the query returns nothing.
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


public class DSS49PolizzeAltriIstituti : IDataSection
{
    #region IDataSection Members
    public StructColor toBeFound;
    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
    {
        DataSectionResult risul = new DataSectionResult();
        DataSetS49 ds = new DataSetS49();
        DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

        decimal total = 0;
        decimal totalAmmontareVersamento = 0;

        DataRow dr;
        FormatNum fn = new FormatNum();
        foreach (DataRow sm in dt.Rows)
        {
            dr = ds.Polizze.NewRow();
            dr["Intermediario"] = sm["intermediario"];
            // Dates are written only when present and are reformatted as short date strings in the
            // current culture; otherwise their columns stay unset.
            if (sm["dataDiSottoscrizione"] != DBNull.Value && sm["dataDiSottoscrizione"] != null)
                dr["DataSottoscrizione"] = Convert.ToDateTime(sm["dataDiSottoscrizione"]).ToShortDateString();
            if (sm["dataDiScadenza"] != DBNull.Value && sm["dataDiScadenza"] != null)
                dr["DataScadenza"] = Convert.ToDateTime(sm["dataDiScadenza"]).ToShortDateString();
            dr["Descrizione"] = sm["descrizione"];
            dr["Tipologia"] = sm["tipologiaPolizza"];
            dr["Prestazione"] = sm["prestazioneAssicurata"];
            // Convert.ToDecimal throws InvalidCastException on DBNull, so a policy without a
            // benefit or amount stops the whole section. For example, benefits of 10000 and 5000
            // give a total of 15000.
            total = total + Convert.ToDecimal(sm["prestazioneAssicurata"]);
            dr["TipoVersamento"] = sm["tipoVersamento"];
            dr["Ammontare"] = sm["AmmontareVersamento"];
            totalAmmontareVersamento = totalAmmontareVersamento + Convert.ToDecimal(sm["AmmontareVersamento"]);
            ds.Polizze.Rows.Add(dr);
        }
        DataRow _drTotali = ds.Totali.NewRow();
        _drTotali["Descrizione"] = "TOTALE POLIZZE";
        _drTotali["Prestazione"] = total;
        _drTotali["Ammontare"] = totalAmmontareVersamento;
        ds.Totali.Rows.Add(_drTotali);
        
        risul.DatiSezione = ds;
        risul.Esito = ds.Polizze.Rows.Count;

        return risul;
    }

    /// <summary>
    /// Returns every row for an empty name. Otherwise it filters on the intermediario column,
    /// doubling single quotes so the name stays one string literal in the filter expression; for
    /// example, A'B becomes 'A''B'.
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
