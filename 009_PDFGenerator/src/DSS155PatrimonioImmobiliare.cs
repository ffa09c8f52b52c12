/*
 * Builds the real-estate section. SectionManager.GetDataSection supplies the source rows, and each
 * one is copied into the Patrimonio table of a typed DataSetS155. A single TotalePatrimonio row
 * takes its totals from the first source row. Esito ends as the number of copied rows, so zero
 * marks an empty section.
 */
using System.Collections.Generic;
using System.Data;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;

public class DSS155PatrimonioImmobiliare:IDataSection
{
    public StructColor toBeFound=new StructColor();
    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
    {
        DataSectionResult dataSection = new DataSectionResult();
        DataTable ds = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
        dataSection.Esito = ds.Rows.Count;
        DataSetS155 dsResult = new DataSetS155();
        // Localita's caption is replaced outright, while the three money columns below append an
        // HTML line break and non-breaking spaces to their existing caption.
        dsResult.Patrimonio.Columns["Localita"].Caption = "Località";
        dsResult.Patrimonio.Columns["Affitti"].Caption += "<br> € &nbsp; &nbsp; &nbsp; &nbsp;";
        dsResult.Patrimonio.Columns["Valore"].Caption += "<br> € &nbsp; &nbsp; &nbsp; &nbsp;";
        dsResult.Patrimonio.Columns["ValoreProQuota"].Caption += "<br> € &nbsp; &nbsp; &nbsp; &nbsp;";
        foreach (DataRow dr in ds.Rows)
        {
            
            DataRow newRow = dsResult.Patrimonio.NewRow();
            newRow["Descrizione"] = dr["DESCRIZIONE"];
            newRow["Tipologia"] = dr["TIPOLOGIA"];
            newRow["Localita"] = dr["LOCALITA"];
            newRow["Affitti"] = dr["AFFITTOPERCEPITO"];
            newRow["Valore"] = dr["VALORE"];
            newRow["ValoreProQuota"] = dr["Valore_ProQuota"];
            newRow["TipologiaDiritto"] = dr["TipologiaDiritto"];
            newRow["ProQuota"] = dr["ProQuota"];
            dsResult.Patrimonio.Rows.Add(newRow);
        }

        // Totals are read from row 0 only. With no source rows the guard avoids indexing a missing
        // row and leaves TotalePatrimonio empty.
        if (ds.Rows.Count > 0)
        {
            DataRow newRow = dsResult.TotalePatrimonio.NewRow();
            newRow["Descrizione"] = "TOTALE";
            newRow["Valore"] = ds.Rows[0]["TOTALE"];
            newRow["TotaleAffitto"] = ds.Rows[0]["TotaleAffitto"];
            newRow["ValoreProQuota"] = ds.Rows[0]["TotaleProQuota"];
            dsResult.TotalePatrimonio.Rows.Add(newRow);
        }
        dataSection.DatiSezione = dsResult;
        // The earlier Esito from ds is overwritten here with the count of rows actually added,
        // which is the same number since every source row is copied.
        dataSection.Esito = dsResult.Patrimonio.Rows.Count;

        return dataSection;
    }
}
