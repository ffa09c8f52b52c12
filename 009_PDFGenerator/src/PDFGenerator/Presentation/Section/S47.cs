/*
 * Draws a current-account table from the section's ContoCorrente data, then a single bold totals
 * table from TotaleConti, both at the left margin. The detail table is cut down to five named
 * columns, checked against the remaining page space, titled and inserted. Its header-plus-rows
 * height then places the totals directly beneath it and feeds the final setLastPos call.
 */
using System;
using System.Data;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.Text;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;

namespace PDFGenerator.Presentation.Section
{
    public class S47 : ISezione
    {
        public S47()
        {

        }

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF documentPDF = dataThread.DocumentPDF;
            DatiTabella dbTable = new DatiTabella();
            DataSetS47 datiSezione = (DataSetS47)dataThread.Data.DatiSezione;
            dbTable.table = datiSezione.Tables["ContoCorrente"];
            DataView dv = new DataView(dbTable.table);
            dv.RowFilter = "";
            // ToTable(false, ...) copies only the five columns from setTableForTable, in that
            // order, without dropping duplicate rows; the empty filter above keeps every row.
            dbTable.table = dv.ToTable(false, setTableForTable());
            dbTable.setY(documentPDF.getLastPos());
            dbTable.setIsLinee(1);
            dbTable.setHeader();
            dbTable.setHeaderFont(8);
            // The five widths match the five kept columns in order and add up to 512
            // (80+150+152+65+65); the totals cells below cover the same span.
            dbTable.setCell(80, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
            dbTable.setCell(150, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
            dbTable.setCell(152, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
            dbTable.setCell(65, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
            dbTable.setCell(65, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
            // Asks for room for the data rows plus two more row heights, e.g. 10 rows need 12;
            // when checkMargin returns true a new page is added before the title.
            if (documentPDF.checkMargin(dbTable.GetRowDim() * (dbTable.getNumRow() + 2))) documentPDF.addPage();
            documentPDF.setTitolo(dataThread.SezioneReport.Titolo);
            // Y is read again after the title is written, so the table starts at the position
            // current after setTitolo.
            dbTable.setY(documentPDF.getLastPos());
            dbTable.setX(documentPDF.getMargineLeft());
            dbTable.setCellSpace(0);
            Tabella tabella = new Tabella();
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI") tabella.HeaderFont = 8;
            documentPDF.InsertTable(tabella.getTabella(dbTable));
            // Header plus data rows: with 6 rows of height R, y is 7R, the offset of the totals
            // table below the stored position.
            float y = dbTable.GetRowDim() * (dbTable.getNumRow() + 1);
            dbTable = new DatiTabella();
            dbTable.table = datiSezione.Tables["TotaleConti"];
            dbTable.setY(documentPDF.getLastPos() + y);
            dbTable.setX(documentPDF.getMargineLeft());
            // 230 spans Data and Numero (80+150), 152 sits under Saldo and 130 under the last two
            // columns (65+65), so the totals line up with the detail table.
            dbTable.setCell(230, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true, 8);
            dbTable.setCell(152, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 8);
            dbTable.setCell(130, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 8);
            documentPDF.InsertTable(tabella.getTabella(dbTable));
            documentPDF.setLastPos(dbTable.GetRowDim() + y);
        }

        private string[] setTableForTable()
        {
            string[] columns = {
                "Data",
                "Numero",
                "Saldo",
                "CreditRisk",
                "Var"
            };
            return columns;
        }
    }

}
