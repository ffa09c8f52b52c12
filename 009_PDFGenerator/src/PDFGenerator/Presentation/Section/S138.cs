/*
 * Writes the proceeds list: the section title, an intro with "/$Banca$/" replaced by the network
 * name, a four-column table over the Proventi table, then a headerless two-column totals table
 * from Totale drawn right under it. Each table passes its height to setLastPos before the next
 * position is read back with getLastPos, so the totals follow the list.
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
    /// Classe che visualizza la sezione 1.3.8
    /// </summary>
    class S138
    {
        /// <summary>
        /// Visualizza la sezione 1.3.8 con l'elenco dei proventi
        /// </summary>
        /// <param name="dataThread">parametro di tipo DataThread contenente i dati da visualizzare</param>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF documentPDF = (DocumentPDF)dataThread.DocumentPDF;
            DataSetS138 ps138 = ((DataSetS138)dataThread.Data.DatiSezione);

            // Wraps the Proventi table of the section dataset as the data source of the main
            // table.
            DatiTabella datitab = new DatiTabella((DataTable)ps138.Proventi);
            
            documentPDF.setSezTitolo(dataThread.SezioneReport.Titolo);
            documentPDF.setChapterHeader(dataThread.SezioneReport.TestoIntroduttivo.Replace("/$Banca$/", dataThread.NomeRete), 0, 520, 8);

            // The table is anchored at the left margin and at the current vertical position left
            // by the intro text.
            Tabella tabella = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos());

            tabella.HeaderFont = 8;
            tabella.Header = true;
            
            // Widths 100 + 222 + 80 + 110 total 512. The totals row below uses 402 + 110, so its
            // amount lines up with the Importo column.
            tabella.Colonne.Add(new Colonna("DTRIFE", "Data", 100, TipoAllineamento.SINISTRA, false, 7, false));
            tabella.Colonne.Add(new Colonna("DESPROD", "Strumento", 222, TipoAllineamento.SINISTRA, false, 7, false));
            tabella.Colonne.Add(new Colonna("TIPMOV", "Tipo Movimento", 80, TipoAllineamento.SINISTRA, false, 7, false));
            tabella.Colonne.Add(new Colonna("IMPORTO", "Importo (€)", 110, TipoAllineamento.DESTRA, false, 7, false));
            
            tabella.Draw(datitab, documentPDF, false);            
            
            // This must run before the totals table is built, because that table reads its Y from
            // getLastPos.
            documentPDF.setLastPos(tabella.AltezzaTabella);

            DatiTabella tabellaTotale = new DatiTabella();
            tabellaTotale.table = ps138.Totale;

            Tabella tabellaTotFin = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos());

            tabellaTotFin.HeaderFont = 8;
            // The totals table turns off SaltoPagina and the header, so it prints only the
            // Descrizione and Totale values.
            tabellaTotFin.SaltoPagina = false;
            tabellaTotFin.Header = false;

            tabellaTotFin.Colonne.Add(new Colonna("Descrizione", "", 402, TipoAllineamento.SINISTRA, true, Convert.ToInt32(8), true));
            tabellaTotFin.Colonne.Add(new Colonna("Totale", "", 110, TipoAllineamento.DESTRA, true, Convert.ToInt32(8), true));
           
            tabellaTotFin.Draw(tabellaTotale, documentPDF, false);            
            
            documentPDF.setLastPos(tabellaTotFin.AltezzaTabella);
        }
    }
}
