/*
 * Writes the list of instruments with an upcoming maturity: the section title, an intro with
 * "/$Banca$/" replaced by the network name, then a three-column table over the Scadenze table at
 * the left margin and current position, after which setLastPos receives the table height.
 */
using System;
using System.Data;

using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.ReportWriter.Data;

using PDFGenerator;
using ceTe.DynamicPDF.DocumentParser;
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Classe che visualizza la sezione 1.3.9
    /// </summary>
    class S139
    {
        /// <summary>
        /// Visualizza la sezione 1.3.9 con un elenco strumenti scadenti entro 6 mesi
        /// </summary>
        /// <param name="dataThread">parametro di tipo DataThread contenente i dati da visualizzare</param>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF documentPDF = (DocumentPDF)dataThread.DocumentPDF;
            DataSetS139 ps139 = ((DataSetS139)dataThread.Data.DatiSezione);

            DatiTabella datitab = new DatiTabella((DataTable)ps139.Scadenze);
            documentPDF.setSezTitolo(dataThread.SezioneReport.Titolo);
            documentPDF.setChapterHeader(dataThread.SezioneReport.TestoIntroduttivo.Replace("/$Banca$/", dataThread.NomeRete), 0, 520, 8);

            Tabella tabella = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos());

            tabella.HeaderFont = 8;
            tabella.Header = true;
            // Widths 171 + 171 + 170 total 512; only the instrument name is left-aligned.
            tabella.Colonne.Add(new Colonna("DESPROD", "Strumento", 171, TipoAllineamento.SINISTRA, false, 7, false));
            tabella.Colonne.Add(new Colonna("TIPMOV", "Tipo Movimento", 171, TipoAllineamento.DESTRA, false, 7, false));
            tabella.Colonne.Add(new Colonna("DTSCAD", "Scadenza", 170, TipoAllineamento.DESTRA, false, 7, false));

            // The table is drawn from a new DatiTabella over the same Scadenze table.
            tabella.Draw(new DatiTabella((DataTable)ps139.Scadenze), documentPDF, false);
            
            documentPDF.setLastPos(tabella.AltezzaTabella);
        }
    }
}
