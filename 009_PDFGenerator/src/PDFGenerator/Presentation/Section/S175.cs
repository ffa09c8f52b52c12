/*
 * Writes a section made of a title, an introduction naming the product and contract from the first
 * Prodotto row, five two-column tables stacked at the left, a pie chart beside them and up to two
 * notes. Each table is configured through its own DatiTabella, built by one shared Tabella and
 * inserted at the document's last position plus the running height of the tables already inserted.
 * After the chart, the position is advanced by a fixed amount and the notes follow.
 */
using System;

using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section.Tables;
namespace PDFGenerator.Presentation.Section
{
    public class S175: STorta
    {
       
        public void writeSezione(DataThread dataThread)
        {


            // Running sum of the heights of the tables inserted so far (row height × row count).
            // Each table's Y is the last position plus this sum, so they stack one below another.
            // For example, a first table of two rows at height 30 puts the second one 60 lower.
            float space = 0;

            DocumentPDF doc = dataThread.DocumentPDF;

            DataSetS175 dts175 = (DataSetS175)dataThread.Data.DatiSezione;

            doc.setSezTitolo(dataThread.SezioneReport.Titolo);

            // Both values come from the first Prodotto row, so that table needs at least one row.
            string contratto = dts175.Tables["Prodotto"].Rows[0]["Contratto"].ToString();
            string prodotto = dts175.Tables["Prodotto"].Rows[0]["DescrizioneProdotto"].ToString();

            string testoIntroduttivo = dataThread.SezioneReport.TestoIntroduttivo.Replace("$/Prodotto/$", prodotto).Replace("$/Contratto/$", contratto);
            doc.setChapterHeader(testoIntroduttivo, 0, 520, 8);

            //INTESTAZIONI TABELLE
            float x = doc.getMargineLeft();
            float y = doc.getLastPos();
            int headerfont = 8;
            int headerdim = 30;
            // firstcol and secondcol set the two column widths of every table, 220 in total.
            // thirdcol sets the chart's width and height and is used in the later position step.
            int firstcol = 150;
            int secondcol = 70;
            int thirdcol = 150;
            float ycoord = y + thirdcol;


            // One Tabella builds all five tables, and each call to getTabella receives its own
            // DatiTabella.
            Tabella tabelle = new Tabella();

            DatiTabella datitab = new DatiTabella();

            datitab.table = dts175.Tables["ControvaloreRiferimento"];
            datitab.setY(doc.getLastPos() + space);
            datitab.setX(doc.getMargineLeft() + 10);
            // Header and row heights are set on each table before it is drawn, so every table
            // and the space sum use the same height.
            datitab.setHeaderDim(headerdim);
            datitab.SetRowDim(headerdim);
            datitab.setCellSpace(0);
            datitab.setIsLinee(2);
            // Both columns use bold Verdana, with text aligned left and the amount aligned right,
            // and the flag set only on the first column. The two component tables below use
            // regular Verdana instead.
            datitab.setCell((float)firstcol, ceTe.DynamicPDF.TextAlign.Left, Globals.OpenTypeFontVerdanaB, true, headerfont);
            datitab.setCell((float)secondcol, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdanaB, false, headerfont);
            doc.InsertTable(tabelle.getTabella(datitab));
            space += datitab.GetRowDim() * datitab.getNumRow();

            DatiTabella datitab1 = new DatiTabella();
            datitab1.table = dts175.Tables["ComponentePerformance"];
            datitab1.setY(doc.getLastPos() + space);
            datitab1.setX(doc.getMargineLeft() + 10);
            // setIsRet is called only on the performance and protection component tables.
            datitab1.setIsRet();
            datitab1.setHeaderDim(headerdim);
            datitab1.SetRowDim(headerdim);
            datitab1.setCellSpace(0);
            datitab1.setIsLinee(2);
            datitab1.setCell((float)firstcol, ceTe.DynamicPDF.TextAlign.Left, Globals.OpenTypeFontVerdana, false, headerfont);
            datitab1.setCell((float)secondcol, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdana, false, headerfont);
            doc.InsertTable(tabelle.getTabella(datitab1));
            space += datitab1.GetRowDim() * datitab1.getNumRow();
            

            DatiTabella datitab2 = new DatiTabella();
            datitab2.table = dts175.Tables["ComponenteProtezione"];
            datitab2.setY(doc.getLastPos() + space);
            datitab2.setX(doc.getMargineLeft() + 10);
            datitab2.setIsRet();            
            datitab2.setHeaderDim(headerdim);
            datitab2.SetRowDim(headerdim);
            datitab2.setCellSpace(0);
            datitab2.setIsLinee(2);
            datitab2.setCell((float)firstcol, ceTe.DynamicPDF.TextAlign.Left, Globals.OpenTypeFontVerdana, false, headerfont);
            datitab2.setCell((float)secondcol, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdana, false, headerfont);
            doc.InsertTable(tabelle.getTabella(datitab2));
            space += datitab2.GetRowDim() * datitab2.getNumRow();

            DatiTabella datitab3 = new DatiTabella();
            datitab3.table = dts175.Tables["ControvaloreProtetto"];
            datitab3.setY(doc.getLastPos() + space);
            datitab3.setX(doc.getMargineLeft() + 10);
            datitab3.setHeaderDim(headerdim);
            datitab3.SetRowDim(headerdim);
            datitab3.setCellSpace(0);
            datitab3.setIsLinee(2);
            datitab3.setCell((float)firstcol, ceTe.DynamicPDF.TextAlign.Left, Globals.OpenTypeFontVerdanaB, true, headerfont);
            datitab3.setCell((float)secondcol, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdanaB, false, headerfont);
            doc.InsertTable(tabelle.getTabella(datitab3));
            space += datitab3.GetRowDim() * datitab3.getNumRow();

            DatiTabella datitab4 = new DatiTabella();
            datitab4.table = dts175.Tables["DataRiferimento"];
            datitab4.setY(doc.getLastPos() + space);
            datitab4.setX(doc.getMargineLeft() + 10);
            datitab4.setHeaderDim(headerdim);
            datitab4.SetRowDim(headerdim);
            datitab4.setCellSpace(0);
            datitab4.setIsLinee(2);
            datitab4.setCell((float)firstcol, ceTe.DynamicPDF.TextAlign.Left, Globals.OpenTypeFontVerdanaB, true, headerfont);
            datitab4.setCell((float)secondcol, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdanaB, false, headerfont);
            doc.InsertTable(tabelle.getTabella(datitab4));
            space += datitab4.GetRowDim() * datitab4.getNumRow();
            
            #region grafico

            DatiGrafico datigraf = new DatiGrafico();
            datigraf.dataTab = dts175.ChartData;
            datigraf.setHeight(thirdcol);
            datigraf.setWidth(thirdcol);

            TortaS175 sgraf;
            sgraf = new TortaS175();

            // The chart goes at x 270, 20 above the position captured before the tables, so it
            // sits beside them rather than below. Its 150 × 150 size comes from thirdcol.
            doc.InsertGrafico(sgraf.getGrafico(datigraf, null), 270, y-20, 400);
            y = ycoord - 15;
            // Passes 140 (thirdcol - 10) to setLastPos as the step past the table and chart block
            // before the notes.
            doc.setLastPos(thirdcol - 10);
            #endregion
            
            #region Lettera di Benvenuto

            /*inizio gestione*/

            string Nota = dataThread.SezioneReport.Nota;
            // Each note is written only when it is non-empty. Both can appear, with Nota first, at
            // size 7.
            if (!String.IsNullOrEmpty(Nota))
                doc.setChapterHeader(Nota, 0, 520, 7);

            string NotaAlternativa = dataThread.SezioneReport.NotaAlternativa;
            if (!String.IsNullOrEmpty(NotaAlternativa))
                doc.setChapterHeader(NotaAlternativa, 0, 520, 7);
            
            /*fine gestione*/
            #endregion

        }

       
    }
}
