/*
 * Builds the intermediary breakdown section. Each row from the section query becomes an
 * Intermediario row with a chart colour, and the first row's countervalue is raised by the
 * in-transit investment and disinvestment amounts held on dataThread. Weights are then recomputed
 * from the adjusted countervalues instead of being taken from the query. The rounding remainder is
 * pushed onto the heaviest row, and a TOTALE row is added. The total and the finished table are
 * also written back to dataThread as TotaleS6 and DtDSS6Intermediari.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PDFGenerator;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;

/// <summary>
/// Summary description for SectionS6_Patrimonio_Finanziario
/// </summary>
public class DSS6PatrimonioFinanziario : IDataSection
{
    /// <summary>
    /// Reused lookup key for the colour search: Tipo is fixed to "Intermediario", and Codice is
    /// overwritten with each intermediary name before findRightColors runs.
    /// </summary>
    public StructColor toBeFound = new StructColor();

    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
    {
        DataSectionResult DSResult = new DataSectionResult();

        //calcolo del patrimonio totale
        decimal totalpat = 0;

        DataTable myDataTable = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
        DataSetS6 MyDataSet = new DataSetS6();

        // A non-zero negative current-account total adds an asterisk to the countervalue caption;
        // the captions carry HTML line breaks and spaces.
        if (dataThread.TotalNegativeCurrentAccountValue != 0)
        {
            MyDataSet.Intermediario.Columns["Controvalore"].Caption = "Controvalore *<br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
        }
        else
        {
            MyDataSet.Intermediario.Columns["Controvalore"].Caption = "Controvalore <br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
        }
        MyDataSet.Intermediario.Columns["Percentuale"].Caption = "Peso <br> (%)  &nbsp;";


        toBeFound.Tipo = "Intermediario";

        DataRow dRow;
        int counter = 1;
        string codiceBanca = string.Empty;
        decimal contocorrente = 0;
        decimal TotalePercentuale = 100;
        string IntermediarioConPesoMaggiore = null;
        decimal PesoMaggiore = 0;

        foreach (DataRow row in myDataTable.Rows)
        {
            dRow = MyDataSet.Intermediario.NewRow();
            dRow["Descrizione"] = row["Intermediario"];
            dRow["Controvalore"] = row["Controvalore"];
            dRow["Percentuale"] = row["Percentuale"];
            // codiceBanca is empty only until a row sets it, so the in-transit adjustment lands on
            // the first row; if that row's Banca value is itself empty, the next row is adjusted
            // too.
            if (codiceBanca == string.Empty)
            {
                codiceBanca = (string)row["Banca"];
                dRow["Controvalore"] = (Convert.ToDecimal(dRow["Controvalore"])
                    + dataThread.PartiteViaggiantiInvestimento +
                    dataThread.PartiteViaggiantiDisinvestimento).ToString();
            }
            if (contocorrente == 0) contocorrente = dataThread.ContoCorrente;

            toBeFound.Codice = row["Intermediario"].ToString();
            // findRightColors returns 0 when no colour is assigned to this intermediary; the
            // odd-numbered counter (1, 3, 5, ...) then picks a fallback entry from Colors.
            int position = ClsFunzioniGeneriche.findRightColors(toBeFound);
            if (position == 0) position = counter;
            dRow["Red"] = ClsFunzioniGeneriche.Colors[position].Red;
            dRow["Green"] = ClsFunzioniGeneriche.Colors[position].Green;
            dRow["Blue"] = ClsFunzioniGeneriche.Colors[position].Blue;
            // The total is summed from the adjusted countervalues, so it already includes the
            // in-transit amounts.
            totalpat += Convert.ToDecimal(dRow["Controvalore"]);
            MyDataSet.Intermediario.Rows.Add(dRow);
            counter += 2;
        }

        foreach (DataRow dr in MyDataSet.Intermediario.Rows)
        {

            // The fraction is rounded to four decimals before scaling, which gives two-decimal
            // percentages: 1 out of a total of 3 is 0.3333..., then 0.3333, then 33.33. A zero
            // total with rows present throws DivideByZeroException.
            decimal controvaluta = Convert.ToDecimal(dr["Controvalore"]);
            decimal perc = controvaluta / totalpat;
            perc = decimal.Round(perc, 4);
            perc = perc * 100;
            dr["Percentuale"] = perc.ToString();
        }

        //Aggiustare resto divisione
        decimal percentuale;
        decimal orecord;
        // Finds the first row with the strictly largest weight and subtracts every weight from
        // 100. Three rows at 33.33 leave 0.01, which is then added to the first of them, making it
        // 33.34. If no weight is above zero, no row is chosen and the remainder is not applied.
        foreach (DataRow dr in MyDataSet.Intermediario.Rows)
        {
            percentuale = Convert.ToDecimal(dr["Percentuale"]);
            if (percentuale > PesoMaggiore)
            {
                PesoMaggiore = percentuale;
                IntermediarioConPesoMaggiore = dr["Descrizione"].ToString();
            }
            TotalePercentuale -= percentuale;
        }
        if (TotalePercentuale != 0)
        {
            foreach (DataRow dr in MyDataSet.Intermediario.Rows)
            {
                // The heaviest row is matched by description, so every row sharing that
                // description receives the remainder.
                if (dr["Descrizione"].ToString() == IntermediarioConPesoMaggiore)
                {
                    orecord = Convert.ToDecimal(dr["Percentuale"]);
                    orecord = orecord + TotalePercentuale;
                    dr["Percentuale"] = orecord.ToString();
                }
            }
        }

        //Inserimento del totale
        DataRow rigatot = MyDataSet.IntermediarioTotale.NewRow();
        rigatot["Totale"] = "TOTALE";
        rigatot["Controvalore"] = totalpat;
        dataThread.TotaleS6 = totalpat;
        // A negative total shows 0 in the total row's weight column instead of 100.
        if (totalpat >= 0)
            rigatot["Percentuale"] = 100.00;
        else
            rigatot["Percentuale"] = 0d;


        MyDataSet.IntermediarioTotale.Rows.Add(rigatot);

        // dataThread always receives a table; it gets an empty typed one when the query returned
        // no rows.
        if (MyDataSet.Intermediario.Rows.Count > 0)
        {
            FormatNum formnum = new FormatNum();
            formnum.NormalizePerc(MyDataSet.Intermediario, "Percentuale");

            dataThread.DtDSS6Intermediari = MyDataSet.Intermediario;
        }
        else
        {
            dataThread.DtDSS6Intermediari = new DataSetS6.IntermediarioDataTable();
        }
        DSResult.DatiSezione = MyDataSet;
        // Esito reports how many rows the query returned, not how many rows the section shows.
        DSResult.Esito = myDataTable.Rows.Count;

        return DSResult;
    }
}
