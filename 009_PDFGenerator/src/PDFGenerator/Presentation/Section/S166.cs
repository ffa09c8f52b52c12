/*
 * Renders the current-account section: a detail table from "ContoCorrente" followed directly by a
 * totals table from "TotaleConti". Both are built through DatiTabella cell settings and inserted
 * into the shared DocumentPDF. The column layout depends on whether more than one intermediary is
 * shown, and the last position is advanced past both tables at the end.
 */
using System;
using System.Collections.Generic;
using ceTe.DynamicPDF;
using PDFGenerator.Presentation.Section.Tables;
using System.Data.SqlClient;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;

namespace PDFGenerator.Presentation.Section
{
    public class S166 : ISezione
    {
        private DataThread dsParam = null;
        public S166()
        {
          
        }

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF dc = dataThread.DocumentPDF;
            DatiTabella datiTabella = new DatiTabella();
            DataSetS166 ds166 = (DataSetS166)dataThread.Data.DatiSezione;
            datiTabella.table = ds166.Tables["ContoCorrente"];
            dsParam = dataThread;

            if (dc.checkMargin((datiTabella.GetRowDim()) * (datiTabella.getNumRow() + 3)))
                dc.addPage();

            datiTabella.setY(dc.getLastPos());
            datiTabella.setIsLinee(1);
            datiTabella.setHeader();
            datiTabella.setHeaderFont(8);

            // Cell widths total 513 in both layouts: 130+180+88+50+65 and 270+128+50+65.
            if (dataThread.NumeroIntermediari > 1)
            { 
	            datiTabella.setCell(130, TextAlign.Left, Globals.OpenTypeFontVerdana, false,7);
	            datiTabella.setCell(180, TextAlign.Left, Globals.OpenTypeFontVerdana, false,7);
	            datiTabella.setCell(88, TextAlign.Right, Globals.OpenTypeFontVerdana, false,7);
	            datiTabella.setCell(50, TextAlign.Right, Globals.OpenTypeFontVerdana, false,7);
	            datiTabella.setCell(65, TextAlign.Right, Globals.OpenTypeFontVerdana, false,7);
            }
            else
            {
                // With one intermediary, the column is dropped from the data table itself before
                // any cells are defined, so the four cell settings match the remaining columns.
                datiTabella.table.Columns.Remove(datiTabella.table.Columns["Intermediario"]);

                datiTabella.setCell(270, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                datiTabella.setCell(128, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
                datiTabella.setCell(50, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
                datiTabella.setCell(65, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);
            }

            // Checked again once the column layout is set, this time allowing two extra row
            // heights.
            if (dc.checkMargin((datiTabella.GetRowDim()) * (datiTabella.getNumRow() + 2)))
                dc.addPage();

            dc.setTitolo(dataThread.SezioneReport.Titolo);
            datiTabella.setY(dc.getLastPos());
            datiTabella.setX(dc.getMargineLeft());

            datiTabella.setCellSpace(0);
            
            Tabella tab = new Tabella();

            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tab.HeaderFont = 8;

            dc.InsertTable(tab.getTabella(datiTabella));

            // Height of the detail table as its rows plus one header row; for example, 4 rows at a
            // row height of 12 give 60, so the totals start 60 points lower.
            float y = datiTabella.GetRowDim() * (datiTabella.getNumRow() + 1);
            datiTabella = new DatiTabella();
            datiTabella.table = ds166.Tables["TotaleConti"];
            datiTabella.setY(dc.getLastPos() + y);
            datiTabella.setX(dc.getMargineLeft());
            datiTabella.setCell(278, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            datiTabella.setCell(120, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            datiTabella.setCell(115, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);

            dc.InsertTable(tab.getTabella(datiTabella));
            // Advances by the detail height plus one row height for the totals table.
            dc.setLastPos(datiTabella.GetRowDim() + y);
        }
    }
}
