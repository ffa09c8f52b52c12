/*
 * Renders a section as two stacked two-column tables (description and value), taken from the
 * "Dati" and "Totali" tables of the section's DataSetS93. writeSezione first makes sure there is
 * room, starting a new page if needed. It then sets the section title and intro text on the
 * document and draws a thin rule. Next it draws the data rows and places the totals table directly
 * below them. Finally it moves the document's last position past both tables.
 */
using ceTe.DynamicPDF.Text;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF;

using ceTe.DynamicPDF.Drawing;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;
using GardaZa.Utilities;
using PDFGenerator.Presentation.Section.Tables;



namespace PDFGenerator.Presentation.Section
{
    class S93 : ISezione
    {
        private string Titolo = string.Empty;
        #region ISezione Members
        private string _testoIntroduttivo;
        public S93()
        {
         
        }

        public string TestoIntroduttivo
        {
          get { return _testoIntroduttivo; }
          set { _testoIntroduttivo = value; }
        }
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            DatiTabella datiTabella = new DatiTabella();
            DataSetS93 S93 = (DataSetS93)dataThread.Data.DatiSezione;
            // The table must be assigned before the check below, which estimates the needed space
            // as row height times (row count + 3). Example: 5 rows of height 12 need 96 points,
            // and a new page starts if checkMargin reports they don't fit.
            datiTabella.table = S93.Tables["Dati"];            
            //nuova pagina??
            if (doc.checkMargin((datiTabella.GetRowDim() * (datiTabella.getNumRow() + 3))))
                doc.addPage();
            doc.setSezTitolo(Titolo);
            doc.setSezHeader(_testoIntroduttivo);
            doc.setHeaderSpace(30);

            ceTe.DynamicPDF.Merger.ImportedPage page = doc.getCurrentPage();
            // A light grey rule 2 points thick, drawn 37 points above the current position. It
            // runs from 5 points left of the margin to 285 points right of it, covering the 130 +
            // 150 point columns.
            page.Elements.Add(new ceTe.DynamicPDF.PageElements.Line((doc.getMargineLeft() - 5), (doc.getLastPos() - 37), (doc.getMargineLeft() + 285), (doc.getLastPos() - 37), 2f, new ceTe.DynamicPDF.RgbColor(232, 236, 237)));
            Tabella ta = new Tabella(doc.getMargineLeft(), (doc.getLastPos()));
            ta.Header = false;
            ta.Datasource = datiTabella.table;
            ta.DimensioneLinea = 2;
            // Column widths 130 and 150 must match the totals table below so the two line up.
            Colonna col = new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, false, 8, false);
            ta.Colonne.Add(col);
            col = new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, false, 8, false);
            ta.Colonne.Add(col);
            datiTabella.setCellSpace(0f);
            ta.Draw(datiTabella, doc, false);

            datiTabella = new DatiTabella();
            datiTabella.table = S93.Tables["Totali"];
            // Starts the totals table at the first table's height below the current position, so
            // totals follow the data rows.
            Tabella ta1 = new Tabella(doc.getMargineLeft(), (doc.getLastPos() + ta.AltezzaTabella));
            ta1.SaltoPagina = false;
            ta1.Header = false;
            // Same widths as the data columns, with font size 9 instead of 8 and both boolean
            // flags set to true.
            col = new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, true, 9, true);
            ta1.Colonne.Add(col);
            col = new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, true, 9, true);
            ta1.Colonne.Add(col);
            ta1.Draw(datiTabella, doc, false);

            // Advances by the combined height of both tables.
            doc.setLastPos((ta.AltezzaTabella + ta1.AltezzaTabella));
        }

        public void setTitolo(string label)
        {
            this.Titolo = label;
        }
        #endregion
    }
}
