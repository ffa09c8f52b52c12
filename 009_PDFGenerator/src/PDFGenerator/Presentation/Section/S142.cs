/*
 * Renders a section made of a pie chart, a rating table with a coloured dot on each row, and a
 * headerless totals table below it, all read from DataSetS142. It first adds a new page when
 * doc.checkMargin(250f) returns true, then writes the section title and introduction, and
 * positions every later element from the last position left by that header. The Red, Green and
 * Blue columns of each row set the colour of its dot. The Y of the totals table is derived from
 * the rating table's row count.
 */
using System;
using PDFGenerator.BusinessLayer.DataSection;
using System.Data;
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Tables;
using ceTe.DynamicPDF;
using PDFGenerator.Presentation.Section.Charts;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using GardaZa.Utilities;

namespace PDFGenerator.Presentation.Section
{
    class S142 : ISezione
    {
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;

            DataSetS142 dataSet = (DataSetS142)dataThread.Data.DatiSezione;
            DatiTabella dati = new DatiTabella(dataSet.Rating);

            float baseX = doc.getMargineLeft();
            float baseY = doc.getLastPos();

            int fontDati = 9;

            int maxSpaceOne = 100;
            int maxSpaceTwo = 95;
            int maxSpaceThree = 65;
            int altezzaGrafico = 150;

            //controllo se c'è abbastanza spazio per la tabella
            //altrimenti creo un nuova pagina
            if (doc.checkMargin(250f))
                doc.addPage();
            doc.setSezTitolo(dataThread.SezioneReport.Titolo);
            // The "/$Banca$/" placeholder in the introductory text is replaced with the thread's
            // NomeRete.
            doc.setChapterHeader(dataThread.SezioneReport.TestoIntroduttivo.Replace("/$Banca$/", dataThread.NomeRete), 0, 520, 8f);
            baseY = doc.getLastPos();


            //aggiungo grafico

            DatiGrafico dg = new DatiGrafico();
            dg.dataTab = dataSet.Rating;
            dg.setHeight(altezzaGrafico);
            dg.setWidth(altezzaGrafico);

            Torta torta = new Torta();

            // The pie goes to the right of the table: the three column widths (100 + 95 + 65 =
            // 260) plus a 50-unit gap give baseX + 310. Its Y is 11 units above the table top.
            doc.InsertGrafico(torta.getGrafico(dg, null), baseX + maxSpaceOne + maxSpaceTwo + maxSpaceThree + 50, baseY - 11);

            Tabella tableAllocazioneRating = new Tabella(baseX, baseY);

            tableAllocazioneRating.Header = true;
            tableAllocazioneRating.Colonne.Add(new Colonna("RATING", "Rating", maxSpaceOne, TipoAllineamento.SINISTRA, false, fontDati, sfondo: false, tipocolonna: TipoColonna.IMMAGINE_E_TESTO));
            tableAllocazioneRating.Colonne.Add(new Colonna("CONTROVALORE", "Controvalore \x20AC", maxSpaceTwo, TipoAllineamento.DESTRA, false, fontDati, false));
            tableAllocazioneRating.Colonne.Add(new Colonna("Percentage", "Peso %", maxSpaceThree, TipoAllineamento.DESTRA, false, fontDati, false));


            tableAllocazioneRating.Draw(dati, doc, false);

            int conta = 1;
            // The first dot is one cell height below the table top, which skips the header row.
            // Each later dot moves down one more cell height.
            float y = baseY + tableAllocazioneRating.AltezzaCella;
            float x = baseX;

            ImportedPage page = doc.getCurrentPage();

            foreach (DataRow dr in tableAllocazioneRating.Datasource.Rows)
            {
                // byte.Parse throws if a colour value is not an integer from 0 to 255, and that
                // aborts the section.
                RgbColor rgb = new RgbColor(byte.Parse(dr["Red"].ToString()), byte.Parse(dr["Green"].ToString()), byte.Parse(dr["Blue"].ToString()));
                Circle c = new Circle(x, y, 5.55555556f, rgb, rgb);
                page.Elements.Add(c);

                y = y + tableAllocazioneRating.AltezzaCella;
                conta++;
            }

            //calcolo posizione per scrivere tabella

            baseY += dati.GetRowDim() * (dati.getNumRow() + 1) + doc.getSectionSpace();

            tableAllocazioneRating = new Tabella(baseX, baseY);
            tableAllocazioneRating.Header = false;
            tableAllocazioneRating.Colonne.Add(new Colonna("Descrizione", "", maxSpaceOne, TipoAllineamento.SINISTRA, true, fontDati, true));
            tableAllocazioneRating.Colonne.Add(new Colonna("Controvalore", "", maxSpaceTwo, TipoAllineamento.DESTRA, true, fontDati, true));
            tableAllocazioneRating.Colonne.Add(new Colonna("Percentage", "", maxSpaceThree, TipoAllineamento.DESTRA, true, fontDati, true));
            tableAllocazioneRating.Draw(new DatiTabella(dataSet.Totale), doc, false);

            // The last position is set to 150, the pie height, and not to a value computed from
            // the tables.
            doc.setLastPos(altezzaGrafico);
        }
    }
}
