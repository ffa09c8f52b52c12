/*
 * Writes the further-properties section as a headed three-column Patrimonio table followed by a
 * bold two-column TotalePatrimonio table. A fixed 130-point fit check decides whether to start a
 * new page before the title and introductory line are written. The totals table is placed the
 * detail height below the last position, and one more row height is added to the value passed to
 * setLastPos.
 */
using ceTe.DynamicPDF;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Ulteriori proprietà
    /// </summary>
    public class S27: ISezione
    {
        public S27() { }

        /// <summary>
        /// Writes the sezione.
        /// </summary>
        /// <param name="dataThread">The data thread.</param>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;

            DatiTabella datitabella = new DatiTabella();
            DataSetS27 data = (DataSetS27)dataThread.Data.DatiSezione;
            datitabella.table = data.Tables["Patrimonio"];

            datitabella.setY(doc.getLastPos());
            datitabella.setIsLinee(1);
            datitabella.setHeader();
            datitabella.setCell(140, TextAlign.Left, Globals.OpenTypeFontVerdana, false);
            datitabella.setCell(170, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            datitabella.setCell(200, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

            if (doc.checkMargin(130)) doc.addPage();

            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                doc.setSezTitoloDiagnosi(dataThread.SezioneReport.Titolo);
            else
                doc.setSezTitolo(dataThread.SezioneReport.Titolo);
           
            doc.setSezHeader("Di seguito si riportano i dati relativi alle ulteriori proprietà che concorrono a determinare il suo patrimonio.");
            // Y is set again here because the title and header text were written after the first
            // setY.
            datitabella.setY(doc.getLastPos());
            datitabella.setX(doc.getMargineLeft());
            datitabella.setCellSpace(0);
            Tabella table = new Tabella();
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                table.HeaderFont = 8;

            doc.InsertTable(table.getTabella(datitabella));

            // This is the detail height including the header row; for example, 20-point rows and 5
            // data rows give 120.
            float y = datitabella.GetRowDim() * (datitabella.getNumRow() + 1);

            datitabella = new DatiTabella();
            datitabella.table = data.Tables["TotalePatrimonio"];
            datitabella.setY(doc.getLastPos() + y);
            datitabella.setX(doc.getMargineLeft());
            // The totals columns, 420 + 90, span the same 510 width as the detail columns 140 +
            // 170 + 200.
            datitabella.setCell(420, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            datitabella.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            doc.InsertTable(table.getTabella(datitabella));
            doc.setLastPos(datitabella.GetRowDim() + y);
        }
    }
}
