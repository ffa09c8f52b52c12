/*
 * Turns the detail-products query into a DataSetS48 with one row per product, plus a subtotal row
 * for each run of the same product type. The product type is trimmed and upper-cased both for the
 * row and for detecting a change, so types that differ only in case or surrounding spaces fall
 * into the same group. Subtotal figures come from the row that opens each run. The query must
 * therefore deliver rows grouped by type, with the group totals repeated on each row.
 */
using System;
using System.Collections.Generic;
using PDFGenerator;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;
using System.Data;
using DataAccessLayer;
using System.Web;
using ceTe.DynamicPDF;


public class DSS48DettaglioProdotti : IDataSection
{
    #region IDataSection Members
    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
    {
        DocumentPDF documentPDF = dataThread.DocumentPDF;
        DataSectionResult risul = new DataSectionResult();
        FormatNum fn = new FormatNum();

        // Holds the previous normalized type and starts empty, so the first row opens a group
        // unless its own type is empty.
        String tipoProdotto = String.Empty;

        DataSetS48 ds = new DataSetS48();
        DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

        foreach (DataRow sm in dt.Rows)
        {
            DataSetS48.ProdottiRow dr = ds.Prodotti.NewProdottiRow();
            dr.TipoProdotto = sm["tipoProdotto"].ToString().Trim().ToUpper();

            // Copertura keeps its default when the coverage text is empty or DBNull.
            if (!string.IsNullOrEmpty(sm["Copertura_Totale"].ToString()))
                dr.Copertura = sm["Copertura_Totale"].ToString();

            if (sm["VarPercString"] != DBNull.Value)
                dr.Var = sm["VarPercString"].ToString();
            else
                dr.Var = fn.ConvertNum(sm["varPerc"]);

            if (sm["VersatoNettoString"] != DBNull.Value)
                dr.Versato = sm["VersatoNettoString"].ToString();
            else
                dr.Versato = fn.ConvertNum(sm["versatoNetto"]);

            if (sm["MinusPlusValenzaString"] != DBNull.Value)
                dr.MinusPlus = sm["MinusPlusValenzaString"].ToString();
            else
                dr.MinusPlus = fn.ConvertNum(sm["MinusPlusValenza"]);

            dr.Intermediario = sm["intermediario"].ToString();
            dr.DataSottoscrizione = sm["dataDiSottoscrizioni"].ToString();
            dr.Descrizione = sm["descrizione"].ToString();
            dr.Controvalore = Convert.ToDecimal(sm["controvalore"]);

            if (sm["CreditRiskString"] != DBNull.Value)
                dr.CreditRisk = sm["CreditRiskString"].ToString();
            else
                dr.CreditRisk = UtilityBusinessLayer.GetRiskCreditEmitClassName(sm["CreditRiskEmit"].ToString());

            dr.VarProxato = sm["ProdNonInCatalogo"].ToString();
            ds.Prodotti.AddProdottiRow(dr);


            #region aggiungi totale prodotto
            // lo aggiungo qui visto che mi serve il tipo prodotto e non l'area di bisogno
            if (tipoProdotto != sm["tipoProdotto"].ToString().Trim().ToUpper())
            {
                DataSetS48.ProdottiTotaleRow totaleRiga = ds.ProdottiTotale.NewProdottiTotaleRow();
                tipoProdotto = sm["tipoProdotto"].ToString().Trim().ToUpper();

                totaleRiga.TipoProdotto = sm["tipoProdotto"].ToString().Trim().ToUpper();
                // The figures are taken from the row that opens the group; later rows of the same
                // type are not summed here.
                totaleRiga.Controvalore = Convert.ToDecimal(sm["TotaleCTV"]);

                if (sm["totaleVersatoNettoString"] != DBNull.Value)
                    totaleRiga.Versato = sm["totaleVersatoNettoString"].ToString();
                else
                    totaleRiga.Versato = fn.ConvertNum(sm["totaleVersatoNetto"]);

                if (sm["TotaleMinusString"] != DBNull.Value)
                    totaleRiga.MinusPlus = sm["TotaleMinusString"].ToString();
                else
                    totaleRiga.MinusPlus = fn.ConvertNum(sm["TotaleMinus"]);

                if (sm["totaleVarString"] != DBNull.Value)
                    totaleRiga.Var = sm["totaleVarString"].ToString();
                else
                    totaleRiga.Var = fn.ConvertNum(sm["totaleVar"]);

                // Both sides are upper-cased, so a type matching this label in any letter case is
                // shown as "TOTALE TITOLI". Any other type becomes "TOTALE " followed by the type.
                if (tipoProdotto.ToUpper() == "Prodotti di Tipo amministrato (escluso C/C)".ToUpper())
                    totaleRiga.Totale = "TOTALE TITOLI";
                else
                    totaleRiga.Totale = "TOTALE " + tipoProdotto.ToUpper();
                

                ds.ProdottiTotale.AddProdottiTotaleRow(totaleRiga);
            }
            #endregion
        }
        
        risul.DatiSezione = ds;
        // Esito counts product rows only, not subtotal rows.
        risul.Esito = ds.Prodotti.Rows.Count;
        return risul;
    }
    #endregion
}
