/*
 * Draws client registry data from DatiAnagrafici as two stacked two-column tables (widths 170 and
 * 343). The first table holds only the row whose Descrizione is 'Cliente', printed in bold. The
 * second holds every other row, with the value column in regular type. Both tables share one
 * Tabella instance, so the header font set for DIAGNOSI reports applies to both.
 */
using System;
using System.Data;
using Dundas.Charting;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section.Tables;

namespace PDFGenerator.Presentation.Section
{
    public class S150 : ISezione
    {
        #region ISezione Members

        public S150()
        {
        }

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            DatiTabella datiTabella = new Presentation.Section.Tables.DatiTabella();
            DataSetS150 ds = (DataSetS150)dataThread.Data.DatiSezione;

            datiTabella.table = ds.Tables["DatiAnagrafici"];
            System.Data.DataView dv = new DataView(datiTabella.table);
            // DataView filtering copies the matching rows into a new table, so the original
            // DatiAnagrafici is not modified.
            dv.RowFilter = "Descrizione = 'Cliente'";

            DataTable tab = dv.ToTable();

            // Rows[0] throws if there is no 'Cliente' row. When its Valore has no hyphen, an empty
            // row is appended, which makes the first table two rows tall.
            if (!tab.Rows[0]["Valore"].ToString().Contains("-"))
                tab.Rows.Add(tab.NewRow());

            datiTabella.table = tab;

            // Starts a new page when checkMargin returns true for the first table's height.
            if (doc.checkMargin(datiTabella.GetRowDim() * datiTabella.getNumRow()))
                doc.addPage();            

            datiTabella.SetRowDim(25);
            datiTabella.setIsLinee(2);
            // Each setCell call defines one column; true marks the first (label) column and false
            // the value column.
            datiTabella.setCell(170, ceTe.DynamicPDF.TextAlign.Center, Globals.OpenTypeFontVerdanaB, true);
            datiTabella.setCell(343, ceTe.DynamicPDF.TextAlign.Center, Globals.OpenTypeFontVerdanaB, false);

            //Scrittura Titolo
            doc.setSezTitolo(dataThread.SezioneReport.Titolo);


            //Scrittura della tabella
            datiTabella.setY(doc.getLastPos());
            datiTabella.setX(doc.getMargineLeft());

            Presentation.Section.Tables.Tabella tabella = new Presentation.Section.Tables.Tabella();

            // The comparison is case-insensitive because TipoReport is upper-cased first.
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tabella.HeaderFont = 8;

            doc.InsertTable(tabella.getTabella(datiTabella));

            datiTabella = new Presentation.Section.Tables.DatiTabella();

            datiTabella.table = ds.Tables["DatiAnagrafici"];
            dv = new DataView(datiTabella.table);
            dv.RowFilter = "Descrizione <> 'Cliente'";
            datiTabella.table = dv.ToTable();

            datiTabella.SetRowDim(25);
            datiTabella.setIsLinee(2);
            datiTabella.setCell(170, ceTe.DynamicPDF.TextAlign.Center, Globals.OpenTypeFontVerdanaB, true);
            datiTabella.setCell(343, ceTe.DynamicPDF.TextAlign.Center, Globals.OpenTypeFontVerdana, false);

            // Places the second table one row height below the current last position.
            datiTabella.setY(doc.getLastPos() + datiTabella.GetRowDim());
            datiTabella.setX(doc.getMargineLeft());

            doc.InsertTable(tabella.getTabella(datiTabella));

            // Advances the position by the second table's height plus 10; e.g. 6 rows of 25 give
            // 160.
            doc.setLastPos(datiTabella.GetRowDim() * datiTabella.getNumRow() + 10);
        }

        #endregion
    }
}
