/*
 * Renders an issuer-type section: a pie chart of dataSet.Emittente next to up to three stacked
 * tables and a final totals row. The rows of EmittenteRap and EmittenteNoRap are drawn as separate
 * tables, each with a dot on every row coloured from its Red, Green and Blue columns. A TotaleRap
 * subtotal is drawn between the two tables only when both have rows. baseY grows after each block
 * by that block's rows times the row height, so the order of the blocks decides where each one
 * lands.
 */
using System;
using PDFGenerator.BusinessLayer.DataSection;
using System.Data;
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Tables;
using ceTe.DynamicPDF;
using PDFGenerator.Presentation.Section.Charts;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.Merger;

namespace PDFGenerator.Presentation.Section
{
    class S143 : ISezione
    {
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;

            DataSetS143 dataSet = (DataSetS143)dataThread.Data.DatiSezione;
            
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
            doc.setChapterHeader(dataThread.SezioneReport.TestoIntroduttivo.Replace("/$Banca$/", dataThread.NomeRete), 0, 520, 8f);
            baseY = doc.getLastPos();
            

            //aggiungo grafico

            DatiGrafico dg = new DatiGrafico();
            dg.dataTab = dataSet.Emittente;
            dg.setHeight(altezzaGrafico);
            dg.setWidth(altezzaGrafico);

            Torta torta = new Torta();

            // The pie sits at baseX + 310 (three column widths of 260 plus a 50-unit gap) and 11
            // units above the first table.
            doc.InsertGrafico(torta.getGrafico(dg, null), baseX + maxSpaceOne + maxSpaceTwo + maxSpaceThree + 50, baseY - 11);

            // When EmittenteRap is empty, this table, its dots and its spacing are all skipped,
            // and baseY stays at the last position left by the header.
            if (dataSet.EmittenteRap.Rows.Count > 0)
            {
                DatiTabella dati = new DatiTabella(dataSet.EmittenteRap);

                Tabella tableAllocazioneRating = new Tabella(baseX, baseY);

                tableAllocazioneRating.Header = true;
                tableAllocazioneRating.Colonne.Add(new Colonna("tipoEmittente", "Emittente", maxSpaceOne, TipoAllineamento.SINISTRA, false, fontDati, sfondo: false, tipocolonna: TipoColonna.IMMAGINE_E_TESTO));
                tableAllocazioneRating.Colonne.Add(new Colonna("Controvalore", "Controvalore \x20AC", maxSpaceTwo, TipoAllineamento.DESTRA, false, fontDati, false));
                tableAllocazioneRating.Colonne.Add(new Colonna("Percentage", "Peso %", maxSpaceThree, TipoAllineamento.DESTRA, false, fontDati, false));

                tableAllocazioneRating.Draw(dati, doc, false);

                int conta = 1;
                // The dots start one cell below the table top, so the first one lines up with the
                // first data row under the header.
                float y = baseY + tableAllocazioneRating.AltezzaCella;
                float x = baseX;

                ImportedPage page = doc.getCurrentPage();

                foreach (DataRow dr in tableAllocazioneRating.Datasource.Rows)
                {
                    RgbColor rgb = new RgbColor(byte.Parse(dr["Red"].ToString()), byte.Parse(dr["Green"].ToString()), byte.Parse(dr["Blue"].ToString()));
                    Circle c = new Circle(x, y, 5.55555556f, rgb, rgb);
                    page.Elements.Add(c);

                    y = y + tableAllocazioneRating.AltezzaCella;
                    conta++;
                }

                //calcolo posizione per scrivere tabella

                baseY += dati.GetRowDim() * (dati.getNumRow() + 1) + doc.getSectionSpace();
            }

            // The subtotal is drawn only when both issuer groups have rows.
            if (dataSet.EmittenteRap.Rows.Count > 0 && dataSet.EmittenteNoRap.Rows.Count > 0)
            {
                DatiTabella dati = new DatiTabella(dataSet.TotaleRap);

                Tabella tableAllocazioneRating = new Tabella(baseX, baseY);

                tableAllocazioneRating.Header = false;
                tableAllocazioneRating.Colonne.Add(new Colonna("Descrizione", "", maxSpaceOne, TipoAllineamento.SINISTRA, true, fontDati, true));
                tableAllocazioneRating.Colonne.Add(new Colonna("Controvalore", "", maxSpaceTwo, TipoAllineamento.DESTRA, true, fontDati, true));
                tableAllocazioneRating.Colonne.Add(new Colonna("Percentage", "", maxSpaceThree, TipoAllineamento.DESTRA, true, fontDati, true));
                tableAllocazioneRating.Draw(dati, doc, false);

                //calcolo posizione per scrivere tabella

                baseY += dati.GetRowDim() * (dati.getNumRow());

                // This sets Percentage on the first Totale row of the dataset itself to DBNull,
                // before the grand total is drawn. It happens only when both groups are present.
                dataSet.Totale[0]["Percentage"] = DBNull.Value;
            }

            if (dataSet.EmittenteNoRap.Rows.Count > 0)
            {
                DatiTabella dati = new DatiTabella(dataSet.EmittenteNoRap);

                Tabella tableAllocazioneRating = new Tabella(baseX, baseY);

                // The header is drawn only when this is the first table, that is, when
                // EmittenteRap has no rows.
                tableAllocazioneRating.Header = dataSet.EmittenteRap.Rows.Count > 0 ? false : true;
                tableAllocazioneRating.Colonne.Add(new Colonna("tipoEmittente", "Emittente", maxSpaceOne, TipoAllineamento.SINISTRA, false, fontDati, sfondo: false, tipocolonna: TipoColonna.IMMAGINE_E_TESTO));
                tableAllocazioneRating.Colonne.Add(new Colonna("Controvalore", "Controvalore \x20AC", maxSpaceTwo, TipoAllineamento.DESTRA, false, fontDati, false));
                tableAllocazioneRating.Colonne.Add(new Colonna("Percentage", "Peso %", maxSpaceThree, TipoAllineamento.DESTRA, false, fontDati, false));

                tableAllocazioneRating.Draw(dati, doc, false);

                int conta = 1;
                // When EmittenteRap has rows, the dot start moves up by one row height plus the
                // section spacing. For example, with cell and row height 14 and spacing 10 it
                // starts at baseY - 10 instead of baseY + 14.
                float y = baseY + tableAllocazioneRating.AltezzaCella - (dataSet.EmittenteRap.Rows.Count > 0 ? dati.GetRowDim() + doc.getSectionSpace() : 0);
                float x = baseX;

                ImportedPage page = doc.getCurrentPage();

                foreach (DataRow dr in tableAllocazioneRating.Datasource.Rows)
                {
                    RgbColor rgb = new RgbColor(byte.Parse(dr["Red"].ToString()), byte.Parse(dr["Green"].ToString()), byte.Parse(dr["Blue"].ToString()));
                    Circle c = new Circle(x, y, 5.55555556f, rgb, rgb);
                    page.Elements.Add(c);

                    y = y + tableAllocazioneRating.AltezzaCella;
                    conta++;
                }

                //calcolo posizione per scrivere tabella

                baseY += dati.GetRowDim() * (dati.getNumRow());
                baseY += dataSet.EmittenteRap.Rows.Count > 0 ? 0 : dati.GetRowDim() + doc.getSectionSpace();
            }

            // The grand total is always drawn, even when both issuer tables are empty.
            DatiTabella dati1 = new DatiTabella(dataSet.Totale);
            Tabella tableAllocazioneRating1 = new Tabella(baseX, baseY);
            tableAllocazioneRating1.Header = false;
            tableAllocazioneRating1.Colonne.Add(new Colonna("Descrizione", "", maxSpaceOne, TipoAllineamento.SINISTRA, true, fontDati, true));
            tableAllocazioneRating1.Colonne.Add(new Colonna("Controvalore", "", maxSpaceTwo, TipoAllineamento.DESTRA, true, fontDati, true));
            tableAllocazioneRating1.Colonne.Add(new Colonna("Percentage", "", maxSpaceThree, TipoAllineamento.DESTRA, true, fontDati, true));
            tableAllocazioneRating1.Draw(dati1, doc, false);

            // The last position ends at 150, the pie height, as in the other pie sections.
            doc.setLastPos(altezzaGrafico);

        }

    }

}
