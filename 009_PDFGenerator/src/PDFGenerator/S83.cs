/*
 * Lays out the annual-return monitoring section of a PDF report from the tables of a DataSetS83
 * onto the current page of the shared DocumentPDF. writeSezione draws the tables in a fixed
 * top-to-bottom order. It keeps a running vertical offset that is added to the document's last
 * position, and it overlays embedded images, grey shapes and small black bars between the values.
 * Along the way it moves one row from RisorseApportate into Totali and computes a total gain/loss
 * row from the parsed euro amounts. setTitolo, TestoIntroduttivo and HasSelectedPatrimNonRap
 * should be set before writing, since they supply the title and chapter header and decide whether
 * the footnote is added. writeSezioneFormatoSoloTesto is the text-only form, which prints only the
 * header and records S83 as the last printed section.
 */
using System;
using System.Collections.Generic;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using System.IO;
using System.Reflection;
using System.Data;
using ceTe.DynamicPDF.Merger;
using PDFGenerator.Presentation.Section.Tables;

namespace PDFGenerator
{
    /// <summary>
    /// Classe che gestisce la stampa delle sezioni di analisi di monitoraggio (Rendimento annuo)
    /// </summary>
    public class S83 : PDFGenerator.Presentation.Section.ISezione
    {
        /// <summary>
        /// Formats the computed total gain or loss in writeSezione before it is written into the
        /// Totali table.
        /// </summary>
        PDFGenerator.FormatNum conv = new PDFGenerator.FormatNum();
        /// <summary>
        /// Set through HasSelectedPatrimNonRap; the footnote is added only when this is true and
        /// some Monitoraggio row has its Nota flag set.
        /// </summary>
        private Boolean _hasselectedpatrimnonrap = false;
        /// <summary>
        /// Passed to doc.setTitolo by writeSezione; it stays a single space unless setTitolo is
        /// called first.
        /// </summary>
        private string Titolo = " ";
        private string _testointroduttivo = "";

        /// <summary>
        /// Printed as the chapter header by both writing methods.
        /// </summary>
        public string TestoIntroduttivo
        {
            get { return _testointroduttivo; }
            set { _testointroduttivo = value; }
        }

        /// <summary>
        /// Each table is placed at doc.getLastPos() plus startX, a vertical offset that grows by
        /// row count times row height after each table, so changing one table's rows or spacing
        /// shifts everything drawn below it.
        /// </summary>
        public void writeSezione(PDFGenerator.BusinessLayer.DataThread dataThread)
        {
            PDFGenerator.Presentation.Section.Tables.Tabella tab = new PDFGenerator.Presentation.Section.Tables.Tabella();
            float startX = 0;
            PDFGenerator.DocumentPDF doc = dataThread.DocumentPDF;

            PDFGenerator.Presentation.Section.Tables.DatiTabella tabella = new DatiTabella();

            Presentation.Section.Tables.DatiTabella datiTabella;

            var DataTableS83 = (PDFGenerator.BusinessLayer.DataSection.DataSetS83)dataThread.Data.DatiSezione;

            Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

            // The three image streams come from embedded resources named by application settings;
            // img_a and img_b are each drawn several times from the same stream.
            Stream img_a = assembly.GetManifestResourceStream(GardaZa.Utilities.UtilityManager.getAppSetting("ImmagineA_S83"));
            Stream img_b = assembly.GetManifestResourceStream(GardaZa.Utilities.UtilityManager.getAppSetting("ImmagineB_S83"));
            Stream img_c = assembly.GetManifestResourceStream(GardaZa.Utilities.UtilityManager.getAppSetting("ImmagineC_S83"));
            // Directly after section S82 a new page always starts; otherwise a page break happens
            // only when ten default rows plus 60 points would not fit.
            if (dataThread.UltimaSezioneStampata == "S82")   
                doc.addPage();
            else
            {
            // tabella is still a fresh DatiTabella here, so its default row height drives the
            // space check.
            if (doc.checkMargin(tabella.GetRowDim() * 10 + 60))
                doc.addPage();
            }
            // All images, lines and rectangles below are added to this one page, so the whole
            // section is drawn on it.
            ImportedPage pagina = doc.getCurrentPage();

            doc.setTitolo(Titolo); 
            doc.setChapterHeader(_testointroduttivo);


            tabella = new DatiTabella();
            tabella.table = DataTableS83.Tables["AttivazioneMonitoraggio"];

            Tabella tab1 = new Tabella();
            tab1.X = doc.getMargineLeft();
            // tab1 and tab2 sit side by side, with tab2 340 points to the right and starting 28
            // points lower.
            tab1.Y = doc.getLastPos() + 30;
            tab1.Datasource = tabella.table;
            tab1.Colonne.Add(new Colonna("Descrizione", "", 325, PDFGenerator.Presentation.Section.Tables.TipoAllineamento.SINISTRA, true, 8, true));

            tab1.Draw(tabella, doc, false);

            tabella = new DatiTabella();
            tabella.table = DataTableS83.Tables["AggiornamentoMonitoraggio"];


            Tabella tab2 = new Tabella();
            tab2.X = doc.getMargineLeft() + 340;
            tab2.Y = doc.getLastPos() + 58;
            tab2.Datasource = tabella.table;
            tab2.Colonne.Add(new Colonna("Descrizione", "", 170, PDFGenerator.Presentation.Section.Tables.TipoAllineamento.SINISTRA, true, 8, true));

            tab2.Draw(tabella, doc, false);


            // startX now holds the height of the AggiornamentoMonitoraggio rows plus 5, which
            // becomes the offset for the Monitoraggio table.
            startX += tabella.GetRowDim() * tabella.getNumRow() + 5;

            tabella = new DatiTabella();
            tabella.table = DataTableS83.Tables["Monitoraggio"];
            Boolean nota = false;
            // nota becomes true if any row has a Nota value that converts to true; DBNull values
            // are skipped.
            foreach (DataRow riga in tabella.table.Rows)
            {
                if (riga["Nota"] != DBNull.Value)
                    if(Convert.ToBoolean(riga["Nota"]))
                        nota = true;
            }

            tabella.setY(doc.getLastPos() + startX);
            tabella.setX(doc.getMargineLeft());
            tabella.setIsLinee(2);
            tabella.setCellSpace(0);


            tabella.setCell(200, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            tabella.setCell(125, TextAlign.Right, Globals.OpenTypeFontVerdanaB, false);
            tabella.setCell(0, TextAlign.Left, Globals.OpenTypeFontVerdana, false); 

            doc.InsertTable(tab.getTabella(tabella));
            // The two images sit at left margin plus 165, inside the 200-wide first column, 24
            // points apart, placed from the table's top offset.
            pagina.Elements.Add(new Image(img_a, doc.getMargineLeft() + 165, doc.getLastPos() + startX - 5, 0.15f));
            pagina.Elements.Add(new Image(img_b, doc.getMargineLeft() + 165, doc.getLastPos() + startX + 19, 0.15f));

            startX += tabella.GetRowDim() * tabella.getNumRow();

            tabella = new DatiTabella();
            tabella.table = DataTableS83.Tables["DettaglioRisorseApportate"];

            tabella.setY(doc.getLastPos() + startX);
            tabella.setX(doc.getMargineLeft());
            tabella.setIsLinee(2);
            tabella.setCellSpace(0);
            tabella.setCell(200, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);

            doc.InsertTable(tab.getTabella(tabella));

            startX += tabella.GetRowDim() * tabella.getNumRow() + 4;

            datiTabella = new DatiTabella();
            datiTabella.table = DataTableS83.Tables["RigaFittizia"];
            datiTabella.setY(doc.getLastPos() + startX);
            datiTabella.setX(doc.getMargineLeft() + 200);
            datiTabella.setCellSpace(0);
            datiTabella.setIsLinee(2);
            datiTabella.setCell(125, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            // A row height of 3 draws this table as a thin band; the same RigaFittizia table is
            // drawn again later with width 325.
            datiTabella.SetRowDim(3);
            doc.InsertTable(tab.getTabella(datiTabella));

            float yAxisCoordinate = doc.getLastPos() + startX;

            // The grey rule uses absolute x coordinates 247 to 371 rather than the left margin.
            pagina.Elements.Add(new Line
           (
               247, yAxisCoordinate - 12,
               371, yAxisCoordinate - 12,
               3,
               new ceTe.DynamicPDF.RgbColor(232, 236, 237)
           ));

            datiTabella = new DatiTabella();

            datiTabella.table = DataTableS83.Tables["RisorseApportate"];

            datiTabella.setY(doc.getLastPos() + startX);
            datiTabella.setX(doc.getMargineLeft() + 50);
            datiTabella.setCellSpace(0);
            datiTabella.setIsLinee(2);
            datiTabella.setCell(150, TextAlign.Right, Globals.OpenTypeFontVerdana, true);
            datiTabella.setCell(125, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

            // Row index 2 of RisorseApportate is copied into a detached row and then removed, so
            // the table needs at least three rows or Rows[2] throws; only the first two columns
            // are kept, for use in Totali.
            DataRow newRow = datiTabella.table.NewRow();
            DataRow oldRow = datiTabella.table.Rows[2];
            for (int i = 0; i < 2; i++)
                newRow[i] = oldRow[i];
            datiTabella.table.Rows.Remove(oldRow);            
            doc.InsertTable(tab.getTabella(datiTabella)); 

            // A light grey rectangle, 78 wide and as tall as the remaining RisorseApportate rows
            // plus 3, is drawn at the table's left edge.
            pagina.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(doc.getMargineLeft() - 4.5f, doc.getLastPos() + startX - 14, 78, datiTabella.GetRowDim() * datiTabella.getNumRow() + 3,new ceTe.DynamicPDF.RgbColor(232, 236, 237), new ceTe.DynamicPDF.RgbColor(232, 236, 237)));
            tabella.CellClear();

            startX += (datiTabella.GetRowDim() * datiTabella.getNumRow()) + 10;

            datiTabella = new DatiTabella();
            datiTabella.table = DataTableS83.Tables["RigaFittizia"];
            // The second RigaFittizia band is placed 25 points above the current offset, 325 wide
            // at the left margin.
            datiTabella.setY(doc.getLastPos() + startX - 25);
            datiTabella.setX(doc.getMargineLeft());
            datiTabella.setCellSpace(0);
            datiTabella.setIsLinee(2);
            datiTabella.setCell(325, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            datiTabella.SetRowDim(3);
            doc.InsertTable(tab.getTabella(datiTabella));

            datiTabella = new DatiTabella();
            datiTabella.table = DataTableS83.Tables["Totali"];

            datiTabella.setY(doc.getLastPos() + startX);
            datiTabella.setX(doc.getMargineLeft());
            datiTabella.setCellSpace(0);
            datiTabella.setIsLinee(2);
            datiTabella.setCell(200, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            datiTabella.setCell(125, TextAlign.Right, Globals.OpenTypeFontVerdana, false); 

            DataRow tmp = datiTabella.table.NewRow();

            tmp[0] = newRow[0];
            tmp[1] = newRow[1];
        
            // The row removed from RisorseApportate becomes the second Totali row, so the sum
            // below adds the first Totali value to it.
            datiTabella.table.Rows.InsertAt(tmp, 1);

            DataRow total = datiTabella.table.NewRow();
            total[0] = "Guadagno/Perdita Totale";
            // Both amounts are read from the second column with the euro sign removed and parsed
            // by Double.Parse under the current culture; non-numeric text throws FormatException.
            // For example, "1000 €" and "-200 €" give 800, written as "+" plus the formatted 800
            // plus " €".
            String indebolte = datiTabella.table.Rows[0][1].ToString().Replace("€", "");
            String risorse = datiTabella.table.Rows[1][1].ToString().Replace("€", "");

            Double totale = Double.Parse(indebolte) + Double.Parse(risorse);

            //Conversion of total in string
            String totalevalue = conv.ConvertNum(totale).ToString() + " €";

            // Only a positive total gets an explicit plus sign; zero keeps the formatted value
            // unchanged.
            if (totale > 0)
                totalevalue = "+" + totalevalue;
            total[1] = totalevalue;
            // The total row sits third, after the two amounts it sums.
            datiTabella.table.Rows.InsertAt(total, 2);


            string rendimentoAnnCont = "";
            // With five or more rows, the fifth row's second-column value is removed from the
            // table and kept as a "su base annua" suffix, which is drawn later as free text.
            if (datiTabella.table.Rows.Count >= 5)
            {
                rendimentoAnnCont = "  (" + datiTabella.table.Rows[4][1].ToString() + " su base annua)";
                datiTabella.table.Rows[3][1] = datiTabella.table.Rows[3][1];
                datiTabella.table.Rows.RemoveAt(4);
            }
            doc.InsertTable(tab.getTabella(datiTabella));
            // Images and 5x1 black bars are placed between the Totali values; a 5x1 bar on its own
            // forms a minus sign.
            pagina.Elements.Add(new Image(img_a, doc.getMargineLeft() + 165, doc.getLastPos() + startX - 5, .15f));
            pagina.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(doc.getMargineLeft() + 181, doc.getLastPos() + startX, 5, 1, CmykColor.Black, CmykColor.Black));
            pagina.Elements.Add(new Image(img_b, doc.getMargineLeft() + 190, doc.getLastPos() + startX - 5, .15f));
            startX += (datiTabella.GetRowDim() * datiTabella.getNumRow());
            // img_c is positioned after startX has grown by the Totali height, so the -75 and -52
            // offsets reach back up into that table.
            pagina.Elements.Add(new Image(img_c, doc.getMargineLeft() + 190, doc.getLastPos() + startX - 75, .15f));

            pagina.Elements.Add(new Image(img_a, doc.getMargineLeft() + 140, doc.getLastPos() + startX - 52, .15f));
            pagina.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(doc.getMargineLeft() + 156, doc.getLastPos() + startX - 47, 5, 1, CmykColor.Black, CmykColor.Black));
            pagina.Elements.Add(new Image(img_b, doc.getMargineLeft() + 165, doc.getLastPos() + startX - 52, .15f));
            pagina.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(doc.getMargineLeft() + 181, doc.getLastPos() + startX - 47, 5, 1, CmykColor.Black, CmykColor.Black));
            // This 1x5 bar crosses the 5x1 bar at left plus 181, forming a plus sign between img_b
            // and img_c.
            pagina.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(doc.getMargineLeft() + 183, doc.getLastPos() + startX - 49, 1, 5, CmykColor.Black, CmykColor.Black));

            pagina.Elements.Add(new Image(img_c, doc.getMargineLeft() + 190, doc.getLastPos() + startX - 52, .15f));

            // The Totali height is added a second time here.
            startX += (datiTabella.GetRowDim() * datiTabella.getNumRow());

            // Font size for the annual-basis suffix; the string is parsed under the current
            // culture.
            float dim = float.Parse("8,0");

            // The suffix is placed at a fixed x of 380, 222 points below the last position,
            // independently of startX.
            if (rendimentoAnnCont != "")
                doc.writeText(380, doc.getLastPos() + 222, " " + rendimentoAnnCont, dim);
            tabella.CellClear();

            // Moves the offset back up 95 points before RendimentoAnnualizzato, compensating for
            // the doubled Totali height.
            startX = startX - 95;

            datiTabella = new DatiTabella();
            datiTabella.table = DataTableS83.Tables["RendimentoAnnualizzato"];
            datiTabella.setY(doc.getLastPos() + startX);
            datiTabella.setX(doc.getMargineLeft());
            datiTabella.setCellSpace(0);
            datiTabella.setIsLinee(2);
            datiTabella.setCell(200, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            datiTabella.setCell(125, TextAlign.Right, Globals.OpenTypeFontVerdana, false); 
            doc.InsertTable(tab.getTabella(datiTabella));

            startX += (datiTabella.GetRowDim() * datiTabella.getNumRow());

            // The footnote needs both a flagged Monitoraggio row and HasSelectedPatrimNonRap set
            // to true; Convert.ToInt32 rounds startX to the nearest integer before it is passed
            // on.
            if (nota)
            {
                if(_hasselectedpatrimnonrap)
                    addNota(doc, Convert.ToInt32(startX));
            }

            // The last position is set to the offset minus 32 rather than advanced by it, so the
            // next section starts from that value.
            doc.setLastPos(startX - 32);

        }

        /// <summary>
        /// Formato solo testo
        /// </summary>
        /// <param name="dataThread">informazioni di stampa</param>
        public void writeSezioneFormatoSoloTesto(PDFGenerator.BusinessLayer.DataThread dataThread)
        {
            // In the text-only form a new page starts only when 30 points no longer fit, and no
            // tables or images are drawn.
            PDFGenerator.DocumentPDF doc = dataThread.DocumentPDF;
            if (doc.checkMargin(30))
                doc.addPage();
            ImportedPage page = doc.getCurrentPage();
            
            doc.setChapterHeader(_testointroduttivo);

            // Recording S83 lets later sections see it; writeSezione reads this value only to test
            // for S82 and does not set it.
            dataThread.UltimaSezioneStampata = "S83";

            doc.setLastPos(30);
        }

        /// <summary>
        /// Must be called before writeSezione for the label to appear; the text-only form never
        /// prints the title.
        /// </summary>
        public void setTitolo(string label)
        {
            Titolo = label;
        }


        /// <summary>
        /// Writes the fixed note about products excluded from the return calculation as the section
        /// footer, passing the rounded vertical offset from writeSezione.
        /// </summary>
        private void addNota(DocumentPDF doc, int dim)
        {
            PDFGenerator.FormatNum conv = new PDFGenerator.FormatNum();
            doc.setSezFooter("(*) Alcuni prodotti non rientrano nel calcolo del rendimento. Il dettaglio del patrimonio non considerato viene fornito nel capitolo ''Patrimonio non rappresentabile''", dim);
        }


        /// <summary>
        /// Read by writeSezione when deciding on the footnote; defaults to false.
        /// </summary>
        public bool HasSelectedPatrimNonRap
        {
            get { return _hasselectedpatrimnonrap; }
            set { _hasselectedpatrimnonrap = value; }
        }
    }
}
