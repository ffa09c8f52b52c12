/*
 * Builds the investment-project section in DataSetS158. getDataSection copies each project's name,
 * VaR, horizon and value into Investimenti, unless the only row is the one named "Progetto
 * investimento", and sets Esito to the number of rows copied. zzzgetDataSection is a variant that
 * reads other columns and also fills AreeBisogno with the percentage of each need area.
 */
using System;
using System.Collections.Generic;
using System.Data;

using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;

public class DSS158PiramideModello : IDataSection
{
    public StructColor zzztoBeFound = new StructColor();
    public DataSectionResult zzzgetDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
    {
        try
        {
            DataSectionResult dataSection = new DataSectionResult();
            DataTable ds = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

            // A zero Totale on the first row ends the call at once with null data and Esito 0.
            if (Convert.ToDecimal(ds.Rows[0]["Totale"]) == 0)
            {
                dataSection.DatiSezione = null;
                dataSection.Esito = 0;
                return dataSection;
            }
            DataSetS158 dsResult = new DataSetS158();

            DataRow newRow;
            // flg stays true until the first "Inv" row fails the project test. After that, later
            // Inv rows no longer add an AreeBisogno row or refresh totale, but they can still add
            // a project row.
            bool flg = true;
            double totale=0;
            foreach (DataRow dr in ds.Rows)
            {
                // Rows whose TOTALE is zero are skipped entirely, whatever their need area.
                if (Convert.ToDouble( dr["TOTALE"]) != 0)
                {
                    if (dr["need_breve"].ToString() == "Inv")
                    {
                        if (flg)
                        {
                            newRow = dsResult.AreeBisogno.NewRow();
                            newRow["Percentuale"] = dr["totale_percentuale"];
                            totale = Convert.ToDouble(dr["totale_percentuale"]);
                            dsResult.AreeBisogno.Rows.Add(newRow);
                        }

                        // A project row needs a positive area share and either more than one
                        // investment project or a name other than the default. For example, a
                        // single project named "Progetto investimento" with a 40% share adds only
                        // the 40 to AreeBisogno and turns flg off.
                        if (totale > 0 && (Convert.ToInt32(dr["NumeroProgettiInv"]) > 1 || dr["nome_progetto"].ToString() != "Progetto investimento"))
                        {
                            newRow = dsResult.Investimenti.NewRow();
                            newRow["progetto"] = dr["nome_progetto"];
                            newRow["Percentuale"] = dr["perc_need"];
                            newRow["Orizzonte"] = dr["orizz_temp"];
                            newRow["Controvalore"] = dr["Controvalore"];
                            dsResult.Investimenti.Rows.Add(newRow);
                        }
                        else
                            flg = false;
                    }
                    else
                    {
                        // Rows outside "Inv" add only their percentage to AreeBisogno.
                        newRow = dsResult.AreeBisogno.NewRow();
                        newRow["Percentuale"] = dr["totale_percentuale"];
                        dsResult.AreeBisogno.Rows.Add(newRow);
                    }
                }
            }
            dataSection.DatiSezione = dsResult;
            // Esito counts Investimenti rows only, so a result holding only need areas reports
            // zero.
            dataSection.Esito = dsResult.Investimenti.Rows.Count;

            return dataSection;

        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
    {
        try
        {
            DataSectionResult dataSection = new DataSectionResult();
            DataTable ds = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
 
            DataSetS158 dsResult = new DataSetS158();

            // A lone row named "Progetto investimento" leaves Investimenti empty and Esito 0. With
            // two or more rows that name is copied like any other.
            if (ds.Rows.Count == 1 && ds.Rows[0]["NomePrg"].Equals("Progetto investimento"))
            {
            }
            else
            {
                foreach (DataRow dr in ds.Rows)
                {
                    DataRow newRow = dsResult.Investimenti.NewRow();
                    newRow["progetto"] = dr["NomePrg"];
                    // These column names include spaces and units, unlike the "Percentuale" and
                    // "Controvalore" columns the zzz variant fills.
                    newRow["Rischio (VaR %)"] = dr["VarPrg"];
                    newRow["Orizzonte"] = dr["OrizzTempPrg"];
                    newRow["Controvalore (€)"] = dr["ControvalorePrg"];
                    dsResult.Investimenti.Rows.Add(newRow);
                }
            }
            dataSection.DatiSezione = dsResult;
            dataSection.Esito = dsResult.Investimenti.Rows.Count;

            return dataSection;

        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

}
