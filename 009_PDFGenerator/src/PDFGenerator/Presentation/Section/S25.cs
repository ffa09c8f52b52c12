/*
 * Writes the personal-data section as two stacked two-column tables taken from the DatiAnagrafici
 * table. The rows whose Descrizione is 'Cliente' are drawn first, bold in both columns, and an
 * empty row is appended when that value has no hyphen. The remaining rows follow one row height
 * lower, with a regular-weight value column. The section title is written between the page-break
 * check and the first table, and the height passed to setLastPos differs for DIAGNOSI reports.
 */
using PDFGenerator.Presentation.Section.Tables;
using System.Data;
using ceTe.DynamicPDF;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Dati anagrafici  
    /// </summary>
    public class S25 : ISezione
    {
        public S25() { }

        /// <summary>
        /// Writes the sezione.
        /// </summary>
        /// <param name="dataThread">The data thread.</param>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;

            DatiTabella datitabella = new DatiTabella();
            DatasetS25 data = (DatasetS25)dataThread.Data.DatiSezione;
            datitabella.table = data.Tables["DatiAnagrafici"];

            DataView dv = new DataView(datitabella.table);
            dv.RowFilter = "Descrizione = 'Cliente'";
            DataTable dataView = dv.ToTable();
            // Rows[0] requires at least one 'Cliente' row in the table; the appended blank row
            // only pads the first table by one row height.
            if (!dataView.Rows[0]["Valore"].ToString().Contains("-"))
                dataView.Rows.Add(dataView.NewRow());

            datitabella.table = dataView;

            // The fit test runs on the filtered table before the row height is set to 25 on the
            // next line.
            if (doc.checkMargin(datitabella.GetRowDim() * (datitabella.getNumRow()))) doc.addPage();
            datitabella.SetRowDim(25);

            datitabella.setIsLinee(2);
            datitabella.setCell(170, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            datitabella.setCell(343, TextAlign.Left, Globals.OpenTypeFontVerdanaB, false);

            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                doc.setSezTitoloDiagnosi(dataThread.SezioneReport.Titolo);
            else
                doc.setSezTitolo(dataThread.SezioneReport.Titolo);
            datitabella.setY(doc.getLastPos());
            datitabella.setX(doc.getMargineLeft());

            Tabella table = new Tabella();

            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                table.HeaderFont = 8;
            doc.InsertTable(table.getTabella(datitabella));

            datitabella = new DatiTabella();
            datitabella.table = data.Tables["DatiAnagrafici"];

            dv = new DataView(datitabella.table);
            dv.RowFilter = "Descrizione <> 'Cliente'";
            datitabella.table = dv.ToTable();

            datitabella.SetRowDim(25);

            datitabella.setIsLinee(2);
            datitabella.setCell(170, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            datitabella.setCell(343, TextAlign.Left, Globals.OpenTypeFontVerdana, false);

            // The second table starts one row height below the last recorded position.
            datitabella.setY(doc.getLastPos() + datitabella.GetRowDim());
            datitabella.setX(doc.getMargineLeft());
            doc.InsertTable(table.getTabella(datitabella));
            // With 25-point rows and 4 remaining rows, DIAGNOSI passes 25 × (4 + 1) = 125, while
            // other reports pass 25 × 4 + 10 = 110.
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                doc.setLastPos(
                    datitabella.GetRowDim() *
                    (datitabella.getNumRow() + 1));
            else
                doc.setLastPos(datitabella.GetRowDim() * datitabella.getNumRow() + 10);
        }
    }
}
