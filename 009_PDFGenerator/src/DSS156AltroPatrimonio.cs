/*
 * Builds the "other patrimony" section. Each source row becomes a Patrimonio row of DataSetS156
 * holding its name, quota count and value. One TotalePatrimonio row takes its total from the first
 * source row's TOTALE column. Esito is the number of rows copied.
 */
using System.Collections.Generic;
using System.Data;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;

public class DSS156AltroPatrimonio:IDataSection
{
    public StructColor toBeFound = new StructColor();
    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
    {
        DataSectionResult dataSection = new DataSectionResult();
        DataTable ds = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
        decimal totale = 0;


        DataSetS156 dsResult = new DataSetS156();
        
        dsResult.Patrimonio.Columns["Valore"].Caption = "Controvalore <br> € &nbsp; &nbsp; &nbsp; &nbsp;";

        foreach (DataRow dr in ds.Rows)
        {
            DataRow newRow = dsResult.Patrimonio.NewRow();
            newRow["Denominazione"] = dr["DENOMINAZIONE"];
            newRow["Quote"] = dr["NUMEROQUOTE"];
            newRow["Valore"] = dr["VALORE"];
            // The cast expects VALORE to hold a decimal, so the running sum depends on that column
            // type.
            totale += (decimal)newRow["Valore"];
            dsResult.Patrimonio.Rows.Add(newRow);
        }

        // With no source rows no total row is added, so the total table stays empty.
        if (ds.Rows.Count > 0)
        {
            DataRow newRow = dsResult.TotalePatrimonio.NewRow();
            newRow["Descrizione"] = "TOTALE";
            newRow["Valore"] = ds.Rows[0]["TOTALE"];
            dsResult.TotalePatrimonio.Rows.Add(newRow);
        }
        dataSection.DatiSezione = dsResult;
        dataSection.Esito = dsResult.Patrimonio.Rows.Count;
        return dataSection;
    }
}
