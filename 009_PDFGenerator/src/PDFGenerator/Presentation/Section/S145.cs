/*
 * Draws an interest-rate breakdown: a pie chart of the Tasso table on the right and, on the left,
 * up to four stacked three-column tables (TassoRap rows, a subtotal from TotaleRap, TassoNoRap
 * rows, then the grand total from Totale). A local Y offset is advanced after each table so that
 * the next one starts directly below it. Each data row of the two detail tables gets a filled
 * circle drawn over its first column, in the colour given by that row's Red, Green and Blue
 * fields. Which tables appear, and whether they have headers, depends on which of TassoRap and
 * TassoNoRap have rows.
 */
using System;
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer.DataSection;
using System.Web;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF;
using System.Data;

namespace PDFGenerator.Presentation.Section
{
    class S145 : ISezione
    {
        #region ISezione Members

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            DataSetS145 datasource = (DataSetS145) dataThread.Data.DatiSezione;

            float X = doc.getMargineLeft();
            float Y = doc.getLastPos();
            // The three column widths add up to 260 and are shared by all four tables, so their
            // columns line up vertically.
            int tableFontSize = 9;
            int tableCol1Width = 100;
            int tableCol2Width = 95;
            int tableCol3Width = 65;
            int pieSize = 150;

            // When checkMargin returns true for 250 (the pie height plus 100), a new page is
            // started before the title is written.
            if (doc.checkMargin(pieSize + 100))
                doc.addPage();

            //Scrittura Titolo
            doc.setSezTitolo(dataThread.SezioneReport.Titolo);
            // Replaces the /$Banca$/ placeholder in the intro text with the network name before
            // writing it.
            doc.setChapterHeader(dataThread.SezioneReport.TestoIntroduttivo.Replace("/$Banca$/", dataThread.NomeRete),0, 520,8); 


            // Imposta gli elementi height e width per il grafico
            Y = doc.getLastPos();          
            
            // Input parameters
            DatiGrafico grafico = new DatiGrafico();
            grafico.dataTab = datasource.Tasso;
            grafico.setHeight(pieSize);
            grafico.setWidth(pieSize);

            // Draw the chart
            Torta Torta1 = new Torta();
            // The pie's x is X + 100 + 95 + 65 + 50 = X + 310, which leaves a 50-unit gap after
            // the 260-wide tables; it starts 11 units above the tables' top.
            doc.InsertGrafico(Torta1.getGrafico(grafico, null), X + tableCol1Width + tableCol2Width + tableCol3Width + 50, Y-11);


            //Scrittura Tabelle
            if (datasource.TassoRap.Rows.Count > 0)
            {
                DatiTabella dataRap = new DatiTabella(datasource.TassoRap);

                Tabella tabellaRap = new Tabella(X, Y);
                tabellaRap.Header = true;

                tabellaRap.Colonne.Add(new Colonna("tipoTasso", "Tasso", tableCol1Width, TipoAllineamento.SINISTRA, false, tableFontSize, false, TipoColonna.IMMAGINE_E_TESTO));
                tabellaRap.Colonne.Add(new Colonna("Controvalore", "Controvalore €", tableCol2Width, TipoAllineamento.DESTRA, false, tableFontSize, false));
                tabellaRap.Colonne.Add(new Colonna("Percentage", "Peso %", tableCol3Width, TipoAllineamento.DESTRA, false, tableFontSize, false));
                tabellaRap.Draw(dataRap, doc, false);
   

                // Disegna i pallini nella tabella
                int i = 1;
                // Starts one cell height below Y, so the first circle skips the header row and
                // sits on the first data row.
                float currY = Y + tabellaRap.AltezzaCella;
                float currX = X;
                ceTe.DynamicPDF.Merger.ImportedPage currPage = doc.getCurrentPage();
                foreach (DataRow dr in tabellaRap.Datasource.Rows)
                {
                    // byte.Parse throws if a colour value is not an integer from 0 to 255, so
                    // every row needs valid Red, Green and Blue values.
                    RgbColor rgbC = new RgbColor(byte.Parse(dr["Red"].ToString()), byte.Parse(dr["Green"].ToString()), byte.Parse(dr["Blue"].ToString()));                    

                    // Print circle
                    Circle circle = new Circle(currX, currY, 5.555556F, rgbC, rgbC);
                    currPage.Elements.Add(circle);
                    
                    currY += tabellaRap.AltezzaCella;
                    i++;
                }


                // Moves past the header row plus every data row, then adds the section gap; e.g. 3
                // rows of height 15 give 15 × 4 = 60 plus the gap.
                Y += ((dataRap.GetRowDim() * (dataRap.getNumRow() + 1)) + doc.getSectionSpace());
            }

            // The TotaleRap subtotal is drawn only when both groups have rows, placing it between
            // the two detail tables.
            if (datasource.TassoRap.Rows.Count > 0 && datasource.TassoNoRap.Rows.Count > 0)
            {
                
                DatiTabella dataTotale = new DatiTabella(datasource.TotaleRap);

                Tabella tabellaTotale = new Tabella(X, Y);
                tabellaTotale.Header = false;                
                tabellaTotale.Colonne.Add(new Colonna("Descrizione", "", tableCol1Width, TipoAllineamento.SINISTRA, true, tableFontSize, true));
                tabellaTotale.Colonne.Add(new Colonna("Controvalore", "", tableCol2Width, TipoAllineamento.DESTRA, true, tableFontSize, true));
                tabellaTotale.Colonne.Add(new Colonna("Percentage", "", tableCol3Width, TipoAllineamento.DESTRA, true, tableFontSize, true));
                tabellaTotale.Draw(dataTotale, doc, false);
                
                // The subtotal has no header, so only its data rows are added to Y.
                Y += dataTotale.GetRowDim() * dataTotale.getNumRow();

                // Svuota campo percentuale nel totale
                datasource.Totale[0]["Percentage"] = DBNull.Value;
            }

            if (datasource.TassoNoRap.Rows.Count > 0)
            {
                DatiTabella dataNoRap = new DatiTabella(datasource.TassoNoRap);

                Tabella tabellaNoRap = new Tabella(X, Y);
                // Gets a header only when the first table is absent; otherwise it continues the
                // first table's columns.
                tabellaNoRap.Header = datasource.TassoRap.Rows.Count > 0 ? false : true;
                tabellaNoRap.Colonne.Add(new Colonna("tipoTasso", "Tasso", tableCol1Width, TipoAllineamento.SINISTRA, false, tableFontSize, false, TipoColonna.IMMAGINE_E_TESTO));
                tabellaNoRap.Colonne.Add(new Colonna("Controvalore", "Controvalore €", tableCol2Width, TipoAllineamento.DESTRA, false, tableFontSize, false));
                tabellaNoRap.Colonne.Add(new Colonna("Percentage", "Peso %", tableCol3Width, TipoAllineamento.DESTRA, false, tableFontSize, false));
                tabellaNoRap.Draw(dataNoRap, doc, false);


                // Disegna i pallini nella tabella
                int i = 1;
                // When the first table is present this table has no header, so the dot start is
                // pulled back by one row height. Otherwise the header cell is skipped as above.
                float currY = Y + tabellaNoRap.AltezzaCella - (datasource.TassoRap.Rows.Count > 0 ? dataNoRap.GetRowDim() : 0);
                float currX = X;
                ceTe.DynamicPDF.Merger.ImportedPage currPage = doc.getCurrentPage();
                foreach (DataRow dr in tabellaNoRap.Datasource.Rows)
                {
                    RgbColor rgbC = new RgbColor(byte.Parse(dr["Red"].ToString()), byte.Parse(dr["Green"].ToString()), byte.Parse(dr["Blue"].ToString()));

                    // Print circle
                    Circle circle = new Circle(currX, currY, 5.555556F, rgbC, rgbC);
                    currPage.Elements.Add(circle);

                    currY += tabellaNoRap.AltezzaCella;
                    i++;
                }


                // Without the first table, the header row and the section gap are added as well;
                // with it, only the data rows count.
                Y += (dataNoRap.GetRowDim() * dataNoRap.getNumRow());
                Y += datasource.TassoRap.Rows.Count > 0 ? 0 : dataNoRap.GetRowDim() + doc.getSectionSpace();
            }


            // The grand total is drawn in every case, even when both detail tables are empty.
            Tabella tabella = new Tabella(X, Y);

            DatiTabella data = new DatiTabella(datasource.Totale);
            tabella.Header = false;
            tabella.Colonne.Add(new Colonna("Descrizione", "", tableCol1Width, TipoAllineamento.SINISTRA, true, tableFontSize, true));
            tabella.Colonne.Add(new Colonna("Controvalore", "", tableCol2Width, TipoAllineamento.DESTRA, true, tableFontSize, true));            
            tabella.Colonne.Add(new Colonna("Percentage", "", tableCol3Width, TipoAllineamento.DESTRA, true, tableFontSize, true));
            tabella.Draw(data, doc, false);


            // Aggiorna il valore della lastpos del documento pdf
            doc.setLastPos(pieSize);
        }

        #endregion
    }
}
