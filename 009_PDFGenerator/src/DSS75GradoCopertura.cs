/*
 * Builds the coverage-degree section by copying each query row into a typed GradoCopertura row.
 * The preformatted Var and Copertura strings are preferred, and the numeric columns are formatted
 * with ConvertNum only when those strings are null. A current-account flag read from NotaCCNetto
 * switches the countervalue caption to the starred form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PDFGenerator;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;

/// <summary>
/// Summary description for GradoCopertura
/// </summary>
public class DSS75GradoCopertura : IDataSection
{
    public StructColor toBeFound = new StructColor();

    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
    {
        try
        {
            FormatNum formNum = new FormatNum();
            DataSectionResult DSResult = new DataSectionResult();
            DataSetS75 myDataSet = new DataSetS75();


            DataSetS75.GradoCoperturaRow dRow;
            //Estrapolo i dati dalla datasource
            DataTable myDataTable = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            bool haveContoCorrente = false;
            foreach (DataRow row in myDataTable.Rows)
            {
                dRow = myDataSet.GradoCopertura.NewGradoCoperturaRow();
                dRow.Patrimonio = row["nomePatrimonio"].ToString();
                dRow.Controvalore = Convert.ToDecimal(row["controvalore"]);
                dRow.Percentuale = Convert.ToDecimal(row["percentuale"]);
                if (row["varString"] != DBNull.Value)
                    dRow.Var = row["varString"].ToString();
                else
                    dRow.Var = formNum.ConvertNum(row["var"]);

                if (row["coperturaString"] != DBNull.Value)
                    dRow.Copertura = row["coperturaString"].ToString();
                else
                    dRow.Copertura = formNum.ConvertNum(row["copertura"]);

                //Verifica presenza Conto corrente e nota 
                if (!haveContoCorrente)
                    haveContoCorrente = Convert.ToInt16(row["NotaCCNetto"]).Equals((short)1);
                // The flag latches once any row has NotaCCNetto equal to 1. Rows before that one
                // store false; that row and all later ones store true.
                dRow["ContoCorrentePresente"] = haveContoCorrente;

                //Inserirsco la riga nel datatable
                myDataSet.GradoCopertura.AddGradoCoperturaRow(dRow);
            }
            // The caption uses the final flag, so a single flagged row anywhere stars the column
            // for the whole table.
            if (haveContoCorrente)
                myDataSet.GradoCopertura.Columns["Controvalore"].Caption = "Controvalore* <br> € &nbsp; &nbsp; &nbsp; &nbsp;";
            else
                myDataSet.GradoCopertura.Columns["Controvalore"].Caption = "Controvalore <br> € &nbsp; &nbsp; &nbsp; &nbsp;";

            myDataSet.GradoCopertura.Columns["Var"].Caption = "VaR<BR>%";

            DSResult.DatiSezione = myDataSet;
            // Esito is the number of rows copied, which equals the query's row count.
            DSResult.Esito = myDataSet.GradoCopertura.Rows.Count;

            return DSResult;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }



}
