/*
 * Writes one report section: an introductory needs-area table, a shaded total bar, an optional
 * investments table with a totals row framed by a border and decorated with a drawn arrow, then a
 * pyramid. All of it is placed through a shared DocumentPDF cursor (getLastPos/setLastPos) that
 * each step reads. Coordinates are absolute offsets from that cursor or fixed page positions.
 * Shapes go straight onto the current page, so they must be added after the tables they sit
 * beside.
 */
using System;
using System.IO;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;

using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;

using PDFGenerator.Presentation.Section.Tables;
using GardaZa.Utilities;
using System.Reflection;

namespace PDFGenerator.Presentation.Section
{
    //Conto investimenti e strategia allocativa
    public class S37 : ISezione
    {
        public S37(){}

        /// <summary>
        /// Reads the section data from dataThread.Data.DatiSezione, which must be a DataSetS37
        /// containing AreeBisogno, Investimenti and TotaleConti tables. Any other type makes the
        /// cast throw.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF _DocumentPDF = dataThread.DocumentPDF;

            DatiTabella tabellaArea = new DatiTabella();

            //recupero tabella Aree di Bisogno
            DataSetS37 dataSet = (DataSetS37)dataThread.Data.DatiSezione;
            // The table is bound before any layout call, because the height check below needs its
            // row count.
            tabellaArea.table = dataSet.Tables["AreeBisogno"];
            // The space check runs before SetRowDim(30), so it uses the table's default row height
            // plus 130 points of extra room. If checkMargin returns true, the section starts on a
            // new page.
            if (_DocumentPDF.checkMargin(((tabellaArea.GetRowDim()) * tabellaArea.getNumRow()) + 130))
            {
                _DocumentPDF.addPage(); //aggiunta pagina
            } //end


            // The comparison uses ToUpper, so any casing of the report type selects the diagnosis
            // title style. A null TipoReport would throw here.
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
            {
                _DocumentPDF.setSezTitoloDiagnosi(dataThread.SezioneReport.Titolo);
            }
            else
            {
                _DocumentPDF.setSezTitolo(dataThread.SezioneReport.Titolo);
            } //end


            _DocumentPDF.setSezHeader(dataThread.SezioneReport.TestoIntroduttivo);

            _DocumentPDF.setHeaderSpace(5);



            //setto parametri di Output tabella Aree
            tabellaArea.setX(200);
            tabellaArea.setCellSpace(0);
            // Y is taken from the document cursor after the title, header and 5-point header space
            // have been written.
            tabellaArea.setY(_DocumentPDF.getLastPos());

            tabellaArea.setHeader();
            tabellaArea.SetRowDim(30);

            // Adds a single 70-wide justified column, so the needs-area table renders as one
            // narrow column.
            tabellaArea.setCell(70, TextAlign.Justify, Globals.OpenTypeFontVerdana);

            Tabella tab = new Tabella();


            // The same Tabella renderer draws every table in this section, so this diagnosis
            // header font size applies to all of them.
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
            {
                tab.HeaderFont = 8;
            } //end

            //creo tabella Aree
            _DocumentPDF.InsertTable(tab.getTabella(tabellaArea));

            //voglio mettere uno sfondo azzurro tra Area di bisogno e il totale conti
            ImportedPage page = _DocumentPDF.getCurrentPage();

            // The shaded bar and the TOTALE label below both sit at fixed offsets of 170 and 175
            // points from the cursor, not at the table's measured height. The bar is drawn before
            // the label so the text stays on top of it.
            page.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(_DocumentPDF.getMargineLeft() - 5,
                                                                         _DocumentPDF.getLastPos() + 180 - 10,
                                                                         240,23,
                                                                         0f,
                                                                         new RgbColor(232, 236, 237)));

            //totale conti sotto cella
            page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("TOTALE                                                 100,00",
                                                                      _DocumentPDF.getMargineLeft() + 5,
                                                                      _DocumentPDF.getLastPos() + 180 - 5,
                                                                      300,
                                                                      10,
                                                                      Globals.OpenTypeFontVerdanaB,
                                                                      9,
                                                                      CmykColor.Black));



            




            //Tabella Investimenti investimenti
            tabellaArea = new DatiTabella();
            tabellaArea.table = dataSet.Tables["Investimenti"];

            //Controllo e scrittura tabella 

            if (tabellaArea.table.Rows.Count > 0)
            {
                //setto parametri di Output tabella Investimenti
                tabellaArea.setY(_DocumentPDF.getLastPos());
                // x1 and y1 anchor the investments table, its totals row and its frame. Every
                // border line is computed from them.
                float x1 = 335;
                float y1 = _DocumentPDF.getLastPos() + 25;


                //Header
                tabellaArea.setHeader();
                // Three columns of 105, 35 and 70 points. Their sum of 210 matches the 70 + 50 +
                // 90 used for the frame width.
                tabellaArea.setCell(105, TextAlign.Center, Globals.OpenTypeFontVerdana);
                tabellaArea.setCell(35, TextAlign.Justify, Globals.OpenTypeFontVerdana);
                tabellaArea.setCell(70, TextAlign.Justify, Globals.OpenTypeFontVerdana);
                tabellaArea.setX(x1);
                tabellaArea.setY(y1);

                //creo tabella
                _DocumentPDF.InsertTable(tab.getTabella(tabellaArea));

                //faccio posizionare a fine Tabella Investimenti
                float tmpLastPos = tabellaArea.GetRowDim() * (tabellaArea.getNumRow() + 1);


                //########### TOT conti ############

                tabellaArea = new DatiTabella();
                tabellaArea.table = dataSet.Tables["TotaleConti"];
                tabellaArea.setX(x1);
                // The totals table is placed directly under the investments table. tmpLastPos
                // counts the header plus each row: with a row height of 15 and 4 rows it is 15 × 5
                // = 75, so the totals start at y1 + 75. After this block, tabellaArea holds
                // TotaleConti, and the final cursor move uses its row height. If Investimenti has
                // no rows, that move uses the unconfigured Investimenti table instead.
                tabellaArea.setY(y1 + tmpLastPos);


                // Bold font is used for the first two totals columns, and the trailing arguments
                // pass size 8 and a flag. The widths repeat the investments columns so the totals
                // line up under them.
                tabellaArea.setCell(105, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true, 8);
                tabellaArea.setCell(35, TextAlign.Justify, Globals.OpenTypeFontVerdanaB, true, 8);
                tabellaArea.setCell(70, TextAlign.Justify, Globals.OpenTypeFontVerdana, true, 8);

                //creo tabella
                _DocumentPDF.InsertTable(tab.getTabella(tabellaArea));

                //###################################





                //########  Aggiungo cornice al grafico CONTIirnvestimenti 

                //aggiorno lastPos
                tmpLastPos -= 15;

                //vado a tracciare un rettangolo sulla pagina
                int shift = 10;

                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                string Share = UtilityManager.getAppSetting("ArrowBorder");

                Stream str = assembly.GetManifestResourceStream(Share);

                //top and bottom side
                page.Elements.Add(new ceTe.DynamicPDF.PageElements.Line(x1 - shift, y1 - 5 - shift, x1 + 70 + 50 + 90 + shift, y1 - 5 - shift, 1f));
                // The bottom edge is y1 plus the totals table height, plus shift, plus tmpLastPos
                // after the 15-point reduction. With tmpLastPos 75 and one 15-point totals row,
                // that is y1 + 15 + 10 + 60 = y1 + 85. The top edge is at y1 − 15, and both
                // horizontal edges run from x1 − 10 to x1 + 220.
                page.Elements.Add(new ceTe.DynamicPDF.PageElements.Line(x1 - shift,
                                                                       (y1 + tabellaArea.GetRowDim() * tabellaArea.getNumRow())+ shift + tmpLastPos, 
                                                                       x1 + 70 + 50 + 90 + shift, 
                                                                       (y1 + tabellaArea.GetRowDim() * tabellaArea.getNumRow()) + shift + tmpLastPos, 
                                                                       1f));


                //left side
                page.Elements.Add(new ceTe.DynamicPDF.PageElements.Line(x1 - shift, y1 - 5 - shift, x1 - shift, (y1 + tabellaArea.GetRowDim() * tabellaArea.getNumRow()) + shift + tmpLastPos, 1f));


                //right side
                page.Elements.Add(new ceTe.DynamicPDF.PageElements.Line(x1 + 70 + 50 + 90 + shift,
                                                                        y1 - 5 - shift, 
                                                                        x1 + 70 + 50 + 90 + shift, 
                                                                        (y1 + tabellaArea.GetRowDim() * tabellaArea.getNumRow()) + shift + tmpLastPos, 1f));

                //###### AGGIUNGO FRECCE #########


                float x_ = 510 - 226.5f;
                // The arrow is anchored at x_ = 283.5 and 45 points below the current cursor.
                // Every arrow segment and mask below is offset from these two values.
                float _y = _DocumentPDF.getLastPos() + 45;

                //1
                page.Elements.Add(new ceTe.DynamicPDF.PageElements.Line(x_ + 41.5f, _y + 11, x_ + 41.5f, _y + 18, RgbColor.White));
                // These lines build the arrow outline: a shaft between y offsets 11 and 18 running
                // from x_ + 42 back to x_ + 29.5, vertical heads at x_ + 30, and two diagonals
                // converging at x_. The first, white line is drawn at the shaft's open end.
                page.Elements.Add(new ceTe.DynamicPDF.PageElements.Line(x_ + 42, _y + 11, x_ + 29.5f, _y + 11));
                page.Elements.Add(new ceTe.DynamicPDF.PageElements.Line(x_ + 42, _y + 18, x_ + 29.5f, _y + 18));
                page.Elements.Add(new ceTe.DynamicPDF.PageElements.Line(x_ + 30, _y + 11, x_ + 30, _y + 1));
                page.Elements.Add(new ceTe.DynamicPDF.PageElements.Line(x_ + 30, _y + 18, x_ + 30, _y + 28.5f));
                page.Elements.Add(new ceTe.DynamicPDF.PageElements.Line(x_ - 0, _y + 16.5f, x_ + 31.35f, _y));
                page.Elements.Add(new ceTe.DynamicPDF.PageElements.Line(x_ - 0, _y + 14.5f, x_ + 31.35f, _y + 29.5f));

                //alto
                Rectangle r1 = new Rectangle(x_ - 1.1f, _y + 15.12f, 4.4f, 4.5f, RgbColor.White, RgbColor.White);
                // The small white rectangles are rotated to 25 and 151 degrees and laid over the
                // diagonal ends near x_, shaping the arrow tip. They must be added after the lines
                // to cover them.
                r1.Angle = 25f;
                Rectangle r2 = new Rectangle(x_ + 2.6f, _y + 14, 4, 4, RgbColor.White, RgbColor.White);
                r2.Angle = 151f;

                page.Elements.Add(r1);
                page.Elements.Add(r2);
                
                //basso
               
                Rectangle r3 = new Rectangle(x_ + 31f, _y, 4f, 4, RgbColor.White, RgbColor.White);
                // White squares at the top and bottom ends of the head at x_ + 31 cover where the
                // vertical and diagonal lines meet.
                page.Elements.Add(r3);


                Rectangle r4 = new Rectangle(x_ + 31, _y + 18 + 10.5f, 4, 4, RgbColor.White, RgbColor.White);
                page.Elements.Add(r4);


            } //end


           


            //scrittura piramide
            Piramide p = new Piramide();
            // The pyramid gets only the document, so it positions itself from the shared cursor or
            // its own coordinates. Afterwards the cursor is set to six row heights plus 60, an
            // absolute value rather than one added to the current position.
            p.writeSezione(_DocumentPDF);

            
           

            //sposto cursore
            _DocumentPDF.setLastPos(tabellaArea.GetRowDim() * (6) + 60);
        }
    }
}
