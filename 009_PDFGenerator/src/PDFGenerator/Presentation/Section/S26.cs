/*
 * Writes the real-estate section: a title, a fixed introductory line, a headed Patrimonio table
 * drawn through Tabella.Draw, then a headerless bold TotalePatrimonio line below it. The second
 * Tabella is positioned from the first one's AltezzaTabella plus 25, so it relies on the first
 * Draw having run. The height handed to setLastPos is built from the detail row count plus one
 * header row and one totals row.
 */
using ceTe.DynamicPDF;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Il confronto con le proprietà immobiliari  
    /// </summary>
    public class S26 : ISezione
    {
        public S26() { }

        /// <summary>
        /// Writes the sezione.
        /// </summary>
        /// <param name="dataThread">The data thread.</param>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                doc.setSezTitoloDiagnosi(dataThread.SezioneReport.Titolo);
            else
                doc.setSezTitolo(dataThread.SezioneReport.Titolo);
            doc.setSezHeader("Di seguito viene fornito il dettaglio delle sue proprietà immobiliari.");
            doc.setHeaderSpace(5);
            DatiTabella datitabella = new DatiTabella();
            Tabella tabella = new Tabella(doc.getMargineLeft(), doc.getLastPos());
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tabella.HeaderFont = 8;
            tabella.Header = true;
            tabella.Datasource = datitabella.table;
            DataSetS26 data = (DataSetS26)dataThread.Data.DatiSezione;
            datitabella.table = data.Tables["Patrimonio"];

            datitabella.setY(doc.getLastPos());
            datitabella.setIsLinee(1);
                // The detail column widths sum to 200 + 132 + 86 + 92 = 510.
                tabella.Colonne.Add(new Colonna("Descrizione", "Descrizione", 200, TipoAllineamento.SINISTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("Localita", "Località", 132, TipoAllineamento.SINISTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("Affitti", "Affitto annuo<br>percepito (€)", 86, TipoAllineamento.DESTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("Valore", "Valore Stimato<br>(€)&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;", 92, TipoAllineamento.DESTRA, false, 7, false));
            datitabella.setCellSpace(0);
            tabella.Draw(datitabella, doc, false);

            // This is the detail height including the header row; for example, 20-point rows and 3
            // data rows give 20 × 4 = 80.
            float y = datitabella.GetRowDim() * (datitabella.getNumRow() + 1);

            datitabella = new DatiTabella();
            var nextTable = new Tabella(doc.getMargineLeft(), doc.getLastPos() + tabella.AltezzaTabella + 25);
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                nextTable.HeaderFont = 8;
            nextTable.SaltoPagina = false;
            nextTable.Header = false;
            nextTable.Datasource = data.Tables["TotalePatrimonio"];
            datitabella.table = data.Tables["TotalePatrimonio"];
            // The 332-wide first column equals 200 + 132, so the rent and value totals line up
            // under the Affitti and Valore columns above.
            nextTable.Colonne.Add(new Colonna("Descrizione", "", 332, TipoAllineamento.SINISTRA, true, 8, true));
            nextTable.Colonne.Add(new Colonna("TotaleAffitto", "", 86, TipoAllineamento.DESTRA, true, 8, true));
            nextTable.Colonne.Add(new Colonna("Valore", "", 92, TipoAllineamento.DESTRA, true, 8, true));
            nextTable.Draw(datitabella, doc, false);
            // Only one row height is added for the totals, so the result matches a single-row
            // TotalePatrimonio table.
            doc.setLastPos(datitabella.GetRowDim() + y);
        }
    }
}
