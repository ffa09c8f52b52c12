/*
 * Writes a coverage-degree table from the GradoCopertura data and draws a small black marker at
 * the left of each recognised patrimony row. writeSezione scans a boolean column to decide on a
 * footnote, removes that column, then lays out and inserts the table. It then calls writeMarker,
 * which reads the same datitab field and therefore has to run after the table is filled. The
 * section end is set to the header plus the rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ceTe.DynamicPDF.Merger; 
using ceTe.DynamicPDF.PageElements;
using Font = ceTe.DynamicPDF.Font;
using RgbColor = ceTe.DynamicPDF.RgbColor;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using NLog;
using PDFGenerator.Presentation.Section.Tables;

namespace PDFGenerator.Presentation.Section
{
    public class S75 : ISezione
    {
        /// <summary>
        /// Shared between writeSezione and writeMarker; writeMarker reads its rows and row height,
        /// so it only works after writeSezione has filled it.
        /// </summary>
        private DatiTabella datitab;
        public S75()
        {

        }

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF document = dataThread.DocumentPDF;
            datitab = new DatiTabella();
            DataSetS75 oDataSet = (DataSetS75)dataThread.Data.DatiSezione;
            // The cast throws if the thread carries a different data set type.
            datitab.table = oDataSet.Tables["GradoCopertura"];
            
            DataThread dt = dataThread;
            //verifica se ci sono conticorrenti da stampare
            bool ctp = false;
            // ctp ends up true if any row has ContoCorrentePresente set; a DBNull value in that
            // column makes the bool cast throw.
            foreach (DataRow item in datitab.table.Rows)
            {
                if ((bool)item["ContoCorrentePresente"])
                    ctp = true;
            }

            //tolgo la colonna
            datitab.table.Columns.Remove("ContoCorrentePresente");

            
            // The flag column was removed from the data set's own table above; the DataView copy
            // made here is what gets printed.
            DataView view = new DataView(datitab.table);
            datitab.table = view.ToTable();
            //creo la tabellina
            //setto posizione iniziale
            datitab.setY(document.getLastPos());
            //frecce linee e grassetto
            datitab.setIsLinee(1);
            //setto intestazione e allineamenti formatazioni 
            datitab.setHeader();
            datitab.setIsRet();
            // Five cell settings totalling 135 + 110 + 50 + 50 + 80 = 425 points.
            datitab.setCell(135, ceTe.DynamicPDF.TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            datitab.setCell(110, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            datitab.setCell(50, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            datitab.setCell(50, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            datitab.setCell(80, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            //setto se aggiungere pagina

            if (document.checkMargin(datitab.GetRowDim() * datitab.getNumRow()))
                document.addPage();

            // The title is written after the page check, so the title and the table end up on the
            // same page.
            document.setSezTitolo(dataThread.SezioneReport.Titolo);
            //inserisco tabella sul documento
            datitab.setY(document.getLastPos());
            datitab.setX(document.getMargineLeft());
            datitab.setCellSpace(0);
            Tabella Tab = new Tabella();
            document.InsertTable(Tab.getTabella(datitab));

            // Markers are positioned from getLastPos, the same value just passed to setY for the
            // table.
            writeMarker(document);
            // Both branches add the same note below the table. It appears when any row had a
            // current account, or when the two in-transit amounts do not sum to zero; amounts of
            // 500 and -500 give no note.
            if (ctp)
            {
                document.setSezFooter(Resource.S75_S75BIS_Nota, (datitab.getNumRow()+1) * datitab.GetRowDim());
            }
            else
                if (dt.PartiteViaggiantiInvestimento + dt.PartiteViaggiantiDisinvestimento != 0)
                    document.setSezFooter(Resource.S75_S75BIS_Nota, (datitab.getNumRow() + 1) * datitab.GetRowDim());
            // Height is header plus rows: 6 rows at 20 points give (6 + 1) * 20 = 140.
            document.setLastPos((datitab.getNumRow()+1) * datitab.GetRowDim());

        }

        /// <summary>
        /// Draws one marker per recognised row. pos starts one row down to skip the header and
        /// advances once for every row.
        /// </summary>
        private void writeMarker(DocumentPDF document)
        {
            ImportedPage PaginaCorrente = document.getCurrentPage();
            // With a row height of 20, the second data row's marker is drawn at lastPos - 5 + 40.
            float pos = datitab.GetRowDim(); 
            foreach (DataRow item in datitab.table.Rows)
            {
                Rectangle rect;
                // Labels are compared after trimming and upper-casing, so padding and case in the
                // data do not matter; an unmatched label draws nothing.
                switch (item["Patrimonio"].ToString().Trim().ToUpper())
                {
                    case "PATRIMONIO ELTARA":
                        // A square of side 10/1.414, about 7.07 points, turned 45 degrees makes a
                        // diamond with a diagonal of about 10 points; both named patrimony rows
                        // get this shape.
                        rect = new Rectangle(document.getMargineLeft(),
                            document.getLastPos() - 5 + pos, (float)(10/1.414), (float)(10/1.414), 0, new RgbColor(0,0,0));
                        rect.Angle = 45;
                        PaginaCorrente.Elements.Add(rect);
                        pos +=  datitab.GetRowDim();
                        break;
                    case "PATRIMONIO GALVONEX INVEST":
                        rect = new Rectangle(document.getMargineLeft(),
                            document.getLastPos() - 5 + pos, (float)(10/1.414), (float)(10/1.414), 0, new RgbColor(0,0,0));
                        rect.Angle = 45;
                        PaginaCorrente.Elements.Add(rect);
                        pos +=  datitab.GetRowDim();
                        break;
                    case "PATRIMONIO COMPLESSIVO":
                        // An 8-point square shifted 4 left and 4 up, so it is centred on the same
                        // point as the 10-point circle below.
                        rect = new Rectangle(document.getMargineLeft()-4,
                            document.getLastPos() - 4 + pos, (float)(8), (float)(8), 0, new RgbColor(0, 0, 0));
                        PaginaCorrente.Elements.Add(rect);
                        pos +=  datitab.GetRowDim();
                        break;
                    case "PATRIMONIO ALTRI ISTITUTI":
                        rect = new Rectangle(document.getMargineLeft()-5,
                            document.getLastPos() - 5 + pos, 10, 10, 0, new RgbColor(0, 0, 0));
                        // A corner radius of half the 10-point side turns the square into a
                        // circle.
                        rect.CornerRadius = 5;
                        PaginaCorrente.Elements.Add(rect);
                        pos +=  datitab.GetRowDim();
                        break;
                    default:
                        pos +=  datitab.GetRowDim();
                        break;
                }
            }
        }
    }
}
