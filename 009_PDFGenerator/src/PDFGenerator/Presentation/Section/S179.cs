/*
 * Writes the issuer-concentration section on a new page. It paints a grey header band with red
 * labels grouping value and percentage columns under bonds and shares. It then draws a headerless
 * five-column table from "EmittentiConcentrazione" aligned under those labels, and moves on to the
 * next page. The labels are positioned by hand-built offsets from the left margin, so they must
 * stay in step with the column widths.
 */
using System;
using PDFGenerator.BusinessLayer.DataSection;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using PDFGenerator.BusinessLayer;
using System.Web;

namespace PDFGenerator.Presentation.Section
{
    class S179 : ISezione
    {
        private String _header = "";
        public string Header { get { return _header; } set { _header = value; } }

        private TipoReport _tipologiaReport;
        public TipoReport TipologiaReport { get { return _tipologiaReport; } set { _tipologiaReport = value; } }


        private string _testoIntroduttivo = string.Empty;
        public string TestoIntroduttivo { get { return _testoIntroduttivo; } set { _testoIntroduttivo = value; } }

        private string _testoChiusura = string.Empty;

        public string TestoChiusura { get { return _testoChiusura; } set { _testoChiusura = value; } }

        public S179()
        {

        }

        public void writeSezione(DataThread dataThread)
        {
            PDFGenerator.Presentation.Section.Tables.DatiTabella table = new PDFGenerator.Presentation.Section.Tables.DatiTabella();
            DocumentPDF pdfDoc = dataThread.DocumentPDF;
            DataSetS179 dataSet = (DataSetS179)dataThread.Data.DatiSezione;   
            //PDD AGGIUNTA PAGINA NUOVA PER CONCENTRAZIONE EMITTENTI                  
            pdfDoc.LastSectionCheckIn = "S179";
            pdfDoc.changePage();
            ImportedPage page = pdfDoc.getCurrentPage();
            pdfDoc.setSezTitoloDiagnosi(dataThread.SezioneReport.Titolo);            
            string footer = dataThread.SezioneReport.Nota;
            string testoIntroduttivo = dataThread.SezioneReport.TestoIntroduttivo;
            pdfDoc.setChapterHeader(testoIntroduttivo.Replace("$/Banca/$", dataThread.NomeRete), 0, 520, 8);
            pdfDoc.setHeaderSpace(5);
            // Grey band 530 points wide and 23 high, starting 5 points left of the margin and 18
            // above the last position, behind the two label rows.
            page.Elements.Add(new Rectangle(pdfDoc.getMargineLeft() - 5, pdfDoc.getLastPos() - 18, 530, 23, 0F, new RgbColor(232, 236, 237)));

            // "Obbligazioni" sits at margin+217 and "Azioni" at margin+422 (5+132+90+95+90+10),
            // above their value/percentage pairs.
            page.Elements.Add(new Label("Obbligazioni", pdfDoc.getMargineLeft() + 5 + 132 + 90 - 10, pdfDoc.getLastPos() - 16, 520, 10, Globals.OpenTypeFontVerdanaB, 8, TextAlign.LEFT, CmykColor.Red));
            page.Elements.Add(new Label("Azioni", pdfDoc.getMargineLeft() + 5 + 132 + 90 + 95 + 90 + 10, pdfDoc.getLastPos() - 16, 520, 10, Globals.OpenTypeFontVerdanaB, 8, TextAlign.LEFT, CmykColor.Red));

            page.Elements.Add(new Label("Emittente", pdfDoc.getMargineLeft(), pdfDoc.getLastPos() - 12, 132, 10, Globals.OpenTypeFontVerdanaB, 8, TextAlign.LEFT, CmykColor.Red));

            // The bond pair starts at margin+149 (5+132+30+2-20) and margin+236. The share pair
            // below starts at margin+344 and margin+432.
            page.Elements.Add(new Label("Controvalore (€)", pdfDoc.getMargineLeft() + 5 + 132 + 30 + 2 - 20, pdfDoc.getLastPos() - 6, 132, 10, Globals.OpenTypeFontVerdanaB, 8, TextAlign.LEFT, CmykColor.Red));
            page.Elements.Add(new Label("Concentrazione (%)", pdfDoc.getMargineLeft() + 5 + 132 + 30 + 90 - 3 + 2 - 20, pdfDoc.getLastPos() - 6, 132, 10, Globals.OpenTypeFontVerdanaB, 8, TextAlign.LEFT, CmykColor.Red));

            page.Elements.Add(new Label("Controvalore (€)", pdfDoc.getMargineLeft() + 5 + 132 + 30 + 90 + 97 + 10 - 20, pdfDoc.getLastPos() - 6, 132, 10, Globals.OpenTypeFontVerdanaB, 8, TextAlign.LEFT, CmykColor.Red));
            page.Elements.Add(new Label("Concentrazione (%)", pdfDoc.getMargineLeft() + 5 + 132 + 30 + 90 + 97 + 90 + 8 - 20, pdfDoc.getLastPos() - 6, 132, 10, Globals.OpenTypeFontVerdanaB, 8, TextAlign.LEFT, CmykColor.Red));

            // Resets the last position to 20 before the table is built from it.
            pdfDoc.setLastPos(20);

            PDFGenerator.Presentation.Section.Tables.Tabella tabella = new PDFGenerator.Presentation.Section.Tables.Tabella(pdfDoc.getMargineLeft(), pdfDoc.getLastPos());
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI") tabella.HeaderFont = 8;

            tabella.Header = false;
            tabella.LineaFineTabella = true;

            tabella.Datasource = table.table;

            table.table = dataSet.Tables["EmittentiConcentrazione"];
            
            // COLONNE 

            tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("Emittente", "", 132, PDFGenerator.Presentation.Section.Tables.TipoAllineamento.SINISTRA, false, 7, false));
            // Widths are 132 plus four times 97, giving 520 in total. The numeric columns are
            // right-aligned and there is no header row, because the labels above serve as
            // headings.
            tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("ObbligazioniControvalore", "", 97, PDFGenerator.Presentation.Section.Tables.TipoAllineamento.DESTRA, false, 7, false));
            tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("ObbligazioniConcentrazione", "", 97, PDFGenerator.Presentation.Section.Tables.TipoAllineamento.DESTRA, false, 7, false));
            tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("AzioniControvalore", "", 97, PDFGenerator.Presentation.Section.Tables.TipoAllineamento.DESTRA, false, 7, false));
            tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("AzioniConcentrazione", "", 97, PDFGenerator.Presentation.Section.Tables.TipoAllineamento.DESTRA, false, 7, false));


            tabella.AltezzaCella = 23;
            
            table.setCellSpace(0F);
            // The rows drawn come from the DatiTabella passed here, whose table was set from
            // "EmittentiConcentrazione" just above.
            tabella.Draw(table, pdfDoc, false);

            // Sets the last position to the drawn table height less one 23-point cell and 20 more,
            // then starts the next page at the left margin.
            pdfDoc.setLastPos(tabella.AltezzaTabella - 23 - 20);
            pdfDoc.nextPage(pdfDoc.getMargineLeft());
        }
    }
}
