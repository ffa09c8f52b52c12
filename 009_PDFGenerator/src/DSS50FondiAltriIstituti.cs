/*
 * Builds the pension-fund table of DataSetS50 with one row per fund, plus a single total row taken
 * from the first input row's precomputed sum and variation. Because the total comes from the first
 * row only, the query must repeat the overall figures on each row. With no input rows, no total
 * row is added.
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
using ceTe.DynamicPDF.PageElements;


public class DSS50FondiAltriIstituti : IDataSection
{
    #region IDataSection Members
    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
    {
        DocumentPDF documentPDF = dataThread.DocumentPDF;
        DataSectionResult risul = new DataSectionResult();
        FormatNum fn = new FormatNum();

        DataSetS50 ds = new DataSetS50();

        string intermediario = string.Empty;
        DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

        DataSetS50.FondiRow dr;
        DataSetS50.FondiTotaleRow drTotal;

        // Stays true only until the first row has produced the total row.
        bool calcTotale = true;
        foreach (DataRow sm in dt.Rows)
        {
            dr = ds.Fondi.NewFondiRow();

            dr.Intermediario = sm["Intermediario"].ToString();
            dr.DataSottoscrizione = sm["dataSottoscrizione"].ToString();
            dr.Descrizione = sm["descrizione_prodotto"].ToString();
            // Convert.ToDecimal throws InvalidCastException on a DBNull value or amount.
            dr.Controvalore = Convert.ToDecimal(sm["controvalore"]);
            dr.TipoVersamento = sm["tipo_versamento"].ToString();
            dr.Ammontare = Convert.ToDecimal(sm["ammontare"]);

            if (sm["CreditRiskString"] != DBNull.Value)
                dr.CreditRisk = sm["CreditRiskString"].ToString();
            else
                dr.CreditRisk = UtilityBusinessLayer.GetRiskCreditClassName(sm["CreditRisk"].ToString());

            if (sm["var_prodottoString"] != DBNull.Value)
                dr.Var = sm["var_prodottoString"].ToString();
            else
                dr.Var = fn.ConvertNum(sm["var_prodotto"]);

            dr.VarProxato = sm["ProdNonInCatalogo"].ToString();
            // Copertura keeps its default when the coverage text is empty or DBNull.
            if (!string.IsNullOrEmpty(sm["Copertura_Totale"].ToString()))
                dr.Copertura = sm["Copertura_Totale"].ToString();
            ds.Fondi.AddFondiRow(dr);

            //** inizio calcolo totale
            if (calcTotale)
            {
                drTotal = ds.FondiTotale.NewFondiTotaleRow();
                drTotal.Totale = "TOTALE FONDI PENSIONE";

                drTotal.Controvalore = Convert.ToDecimal(sm["somma_controval"]);

                // If both variation fields are null, the total's Var is left unset rather than
                // formatted.
                if (sm["var_totaleString"] != DBNull.Value)
                    drTotal.Var = sm["var_totaleString"].ToString();
                else if (sm["var_totale"] != DBNull.Value)
                    drTotal.Var = fn.ConvertNum(sm["var_totale"]);

                ds.FondiTotale.AddFondiTotaleRow(drTotal);

                calcTotale = false;
            }
        }

        risul.DatiSezione = ds;
        // Esito counts fund rows only, not the total row.
        risul.Esito = ds.Fondi.Rows.Count;

        return risul;
    }
    #endregion

}
