/*
 * Writes an insurance policy table followed by a totals table. It checks for space, sets the
 * title, picks a column layout by the number of intermediaries, removing columns that layout does
 * not show, and inserts the detail table at the current position. The totals table is placed
 * directly below it, and the last position is advanced by both heights.
 */
using System;
using System.Collections.Generic;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;

namespace PDFGenerator.Presentation.Section
{
    public class S164 : ISezione
    {
        public S164()
        { }

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF document = dataThread.DocumentPDF;

            DatiTabella datiTabella = new DatiTabella();
            DataSetS164 set = (DataSetS164)dataThread.Data.DatiSezione;
            datiTabella.table = set.Tables["Polizze"];

            // Asks for space for all rows plus two more row heights, so the detail table is moved
            // to a new page when it does not fit.
            if (document.checkMargin(datiTabella.GetRowDim() * (datiTabella.getNumRow() + 2)))
                document.addPage();

            document.setTitolo(dataThread.SezioneReport.Titolo);

             datiTabella.setY(document.getLastPos());
             datiTabella.setX(document.getMargineLeft());

             datiTabella.setIsLinee(1);
             datiTabella.setHeader();
            datiTabella.setHeaderFont(8);
            // Columns are removed from the section's own DataTable so that the setCell widths
            // apply to what is left: 105+55+65+158+60+70 = 513 points here, and
            // 55+70+120+60+65+70+72 = 512 without intermediaries.
            if (dataThread.NumeroIntermediari > 1)
            {
                datiTabella.table.Columns.Remove("Ammontare");
                datiTabella.table.Columns.Remove("TipoVersamento");

                datiTabella.setCell(105, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                datiTabella.setCell(55, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                datiTabella.setCell(65, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                datiTabella.setCell(158, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                datiTabella.setCell(60, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
                datiTabella.setCell(70, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
            }
            else
            {
                datiTabella.table.Columns.Remove(datiTabella.table.Columns["Intermediario"]);

                datiTabella.setCell(55, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                datiTabella.setCell(70, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                datiTabella.setCell(120, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                datiTabella.setCell(60, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
                datiTabella.setCell(65, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                datiTabella.setCell(70, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
                datiTabella.setCell(72, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
            }
            Tabella tab = new Tabella();
            // The header font is set to 8 only for the DIAGNOSI report type, compared
            // case-insensitively through ToUpper.
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tab.HeaderFont = 8;

            document.InsertTable(tab.getTabella(datiTabella));

            // Height of the detail table: its rows plus one header row, each GetRowDim high; for
            // example, 5 rows of 20 points give 6 × 20 = 120.
            float y = datiTabella.GetRowDim() * (datiTabella.getNumRow() + 1);

            datiTabella = new DatiTabella();
            datiTabella.table = set.Tables["Totali"];

            datiTabella.setY(document.getLastPos() + y);
            datiTabella.setX(document.getMargineLeft());
            // Totals rows are 23 points high, regardless of the detail table's row height.
            datiTabella.SetRowDim(23);

            // With intermediaries, the totals drop Ammontare and use a 442-point label plus a
            // 70-point amount; otherwise the widths are 370+70+72. Both add up to 512 points.
            if (dataThread.NumeroIntermediari > 1)
            {
                datiTabella.table.Columns.Remove("Ammontare");
                datiTabella.setCell(442, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true, 8);
                datiTabella.setCell(70, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 8);
            }
            else
            {
                datiTabella.setCell(370, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true, 8);
                datiTabella.setCell(70, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 8);
                datiTabella.setCell(72, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 8);
            }

            document.InsertTable(new Tabella().getTabella(datiTabella));

            // Advances by the detail height plus the totals height, which is a relative amount
            // rather than an absolute position.
            document.setLastPos(y + datiTabella.GetRowDim() * datiTabella.getNumRow());
        }
    }
}
