/*
 * Draws a policy table from Polizze and a bold totals table from Totali below it, at the left
 * margin. The column set depends on the number of intermediaries: columns are removed from the
 * data tables themselves, and the setCell calls must then match the remaining columns one for one
 * and in order. The detail table's header-plus-rows height positions the totals and, together with
 * the totals height, is passed to setLastPos.
 */
using System;
using System.Collections.Generic;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.Text;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;

namespace PDFGenerator.Presentation.Section
{
    public class S49 : ISezione
    {
        public S49()
        {
        }

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF documentPDF = dataThread.DocumentPDF;
            DatiTabella dbTable = new DatiTabella();
            DataSetS49 datiSezione = (DataSetS49)dataThread.Data.DatiSezione;
            dbTable.table = datiSezione.Tables["Polizze"];
            // Room for the data rows plus two more row heights is required, e.g. 8 policies need
            // 10; otherwise a new page starts.
            if (documentPDF.checkMargin(dbTable.GetRowDim() * (dbTable.getNumRow() + 2))) documentPDF.addPage();
            documentPDF.setTitolo(dataThread.SezioneReport.Titolo);
            dbTable.setY(documentPDF.getLastPos());
            dbTable.setX(documentPDF.getMargineLeft());
            dbTable.setIsLinee(1);
            dbTable.setHeader();
            dbTable.setHeaderFont(8);
            if (dataThread.NumeroIntermediari > 1)
            {
                // Removing columns changes the DataSet's Polizze table itself; six columns remain
                // for the six widths below.
                dbTable.table.Columns.Remove("Ammontare");
                dbTable.table.Columns.Remove("TipoVersamento");
                dbTable.setCell(105, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                dbTable.setCell(55, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                dbTable.setCell(65, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                dbTable.setCell(158, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                dbTable.setCell(60, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
                dbTable.setCell(70, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
            }
            else
            {
                // With one intermediary only Intermediario is dropped and seven widths follow,
                // totalling 512.
                dbTable.table.Columns.Remove(dbTable.table.Columns["Intermediario"]);
                dbTable.setCell(55, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                dbTable.setCell(70, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                dbTable.setCell(120, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                dbTable.setCell(60, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
                dbTable.setCell(65, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                dbTable.setCell(70, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
                dbTable.setCell(72, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
            }
            Tabella tabella = new Tabella();
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI") tabella.HeaderFont = 8;
            documentPDF.InsertTable(tabella.getTabella(dbTable));
            // Header plus data rows: 8 policies of height R give y = 9R, the offset of the totals
            // table below the stored position.
            float y = dbTable.GetRowDim() * (dbTable.getNumRow() + 1);
            dbTable = new DatiTabella();
            dbTable.table = datiSezione.Tables["Totali"];
            dbTable.setY(documentPDF.getLastPos() + y);
            dbTable.setX(documentPDF.getMargineLeft());
            // Totals rows use height 23, which also enters the final position: with one totals
            // row, y + 23.
            dbTable.SetRowDim(23);
            if (dataThread.NumeroIntermediari > 1)
            {
                dbTable.table.Columns.Remove("Ammontare");
                // The 442 label cell spans the detail columns before the last one, leaving 70
                // under the last detail column.
                dbTable.setCell(442, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true, 8);
                dbTable.setCell(70, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 8);
            }
            else
            {
                dbTable.setCell(370, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true, 8);
                dbTable.setCell(70, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 8);
                dbTable.setCell(72, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 8);
            }
            documentPDF.InsertTable(tabella.getTabella(dbTable));
            documentPDF.setLastPos(y + dbTable.GetRowDim() * dbTable.getNumRow());
        }
    }
}
