/*
 * Renders the current-account section as a table from the "ContoCorrente" table of the section
 * dataset, followed by a bold totals row from "TotaleConti" placed right under it. When more than
 * one intermediary is present the "Intermediario" column is kept and five cells are laid out;
 * otherwise that column is removed and four wider cells fill the same 513-point width. The height
 * of the main table is carried in a local offset so the totals can be positioned below it and the
 * document's last position moved past both.
 */
using System;
using System.Collections.Generic;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;

namespace PDFGenerator.Presentation.Section
{
    public class S51:ISezione
    {
        private DataThread dsParam = null;

        public S51()
        {
        }

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF document = dataThread.DocumentPDF;
            DatiTabella datiTable = new DatiTabella();

            DataSetS51 ds51 = (DataSetS51)dataThread.Data.DatiSezione;
            datiTable.table = ds51.Tables["ContoCorrente"];

            this.dsParam = dataThread;
            // First space check reserves the data rows plus three extra rows; e.g. a row height of
            // 10 and 4 rows asks for 70 points, and a new page is added when checkMargin reports
            // true.
            if (document.checkMargin(datiTable.GetRowDim() * (datiTable.getNumRow() + 3)))
                document.addPage();

            datiTable.setY(document.getLastPos());

            datiTable.setIsLinee(1);
            datiTable.setHeader();
            datiTable.setHeaderFont(8);
            // Both layouts add up to 513 points (130+180+88+50+65 and 270+128+50+65), matching the
            // totals row below (278+120+115).
            if (dataThread.NumeroIntermediari > 1)
            {
                datiTable.setCell(130, TextAlign.Left, Globals.OpenTypeFontVerdana,  false, 7);
                datiTable.setCell(180, TextAlign.Left, Globals.OpenTypeFontVerdana,  false, 7);
                datiTable.setCell(88, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
                datiTable.setCell(50, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
                datiTable.setCell(65, TextAlign.Right, Globals.OpenTypeFontVerdana,  false, 7);
            }
            else
            {
               // The column must be removed before the cells are defined, so the four cell
               // settings line up with the four remaining columns.
               datiTable.table.Columns.Remove(datiTable.table.Columns["Intermediario"]);

                datiTable.setCell(270, TextAlign.Left,Globals.OpenTypeFontVerdana,false, 7);
               datiTable.setCell(128, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
               datiTable.setCell(50, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
               datiTable.setCell(65, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);

            }

            // Repeated space check with two extra rows now that the header and cells are
            // configured.
            if (document.checkMargin(datiTable.GetRowDim() * (datiTable.getNumRow() + 2)))
                document.addPage();
            
            document.setTitolo(dataThread.SezioneReport.Titolo);
            datiTable.setY(document.getLastPos());
            datiTable.setX(document.getMargineLeft());
            datiTable.setCellSpace(0);
            Tabella table = new Tabella();
            // ToUpper makes the report-type comparison case-insensitive.
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                table.HeaderFont = 8;
            document.InsertTable(table.getTabella(datiTable));
            // Height of the main table including its header row (rows + 1), used as the offset for
            // the totals table.
            float value = datiTable.GetRowDim() * (datiTable.getNumRow() + 1);

            // A fresh DatiTabella, so the totals row does not inherit the header, line and cell
            // settings of the main table.
            datiTable = new DatiTabella();

            datiTable.table = ds51.Tables["TotaleConti"];
            datiTable.setY(document.getLastPos() +value);
            datiTable.setX(document.getMargineLeft());
            datiTable.setCell(278, TextAlign.Left,Globals.OpenTypeFontVerdanaB,true);
            datiTable.setCell(120, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            datiTable.setCell(115, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            document.InsertTable(table.getTabella(datiTable));
            // Passes the main table height plus one row height for the totals.
            document.setLastPos(datiTable.GetRowDim() + value);

        }



    }
}
