/*
 * Writes the asset-information section from the Intermediario and IntermediarioTotale tables in
 * two layouts that share the column-projection helpers. writeSezione puts a bar chart to the right
 * of a three-column table, then draws a shaded band and five scale labels under the chart, using
 * values derived from the chart maximum. writeSezioneTorta puts a fixed-size pie chart beside the
 * table; when the table does not fit, it splits the rows across pages by tagging them with a
 * temporary ID column. Both methods pass the larger of table height and chart height to
 * setLastPos.
 */
using System.Collections;
using System.Data;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Informazioni sul patrimonio
    /// </summary>
    public class S31: ISezione
    {
        public S31() { }

        /// <summary>
        /// Writes the sezione.
        /// </summary>
        /// <param name="dataThread">The data thread.</param>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;

            DatiTabella datitabella = new DatiTabella();
            DataSetS31 data = (DataSetS31)dataThread.Data.DatiSezione;
            datitabella.table = data.Tables["Intermediario"];

            // The chart grows 23 points per row above a 51-point base; for example, 4 rows give 51
            // + 92 = 143.
            int heigthChart = 51 +
                              (23*datitabella.table.Rows.Count);

            datitabella.setY(doc.getLastPos());
            datitabella.setIsRet();
            datitabella.setIsLinee(1);
            datitabella.setHeader();
            datitabella.setCell(175, TextAlign.Left, Globals.OpenTypeFontVerdana, false);
            datitabella.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            datitabella.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            
            // A new page is added when either the table or the chart would not fit, so both start
            // on the same page.
            if (doc.checkMargin(datitabella.GetRowDim() * (datitabella.getNumRow())) || doc.checkMargin(heigthChart))
                doc.addPage();

            // The page is taken after any page break, so the rectangle and labels below are added
            // to the page that holds the chart.
            ImportedPage page = doc.getCurrentPage();
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                doc.setSezTitoloDiagnosi(dataThread.SezioneReport.Titolo);
            else
                doc.setSezTitolo(dataThread.SezioneReport.Titolo);

            // grafico
            DatiGrafico dg = new DatiGrafico();
            DataView lDataView = new DataView(datitabella.table) {RowFilter = ""};
            // An empty RowFilter keeps every row, and ToTable(false, …) copies only the chart
            // columns without removing duplicate rows.
            dg.dataTab = lDataView.ToTable(false, setTableForChart());
            dg.setHeight(heigthChart);
            dg.setWidth(204);
            Istogramma i = new Istogramma();
            
            // The chart sits at x = 349, 12 points above the last position, beside the 305-wide
            // table (175 + 90 + 40).
            doc.InsertGrafico(i.getGrafico(dg, null), 349, doc.getLastPos() - 12);
            
            datitabella.setY(doc.getLastPos());
            datitabella.setX(doc.getMargineLeft());
            datitabella.setCellSpace(0);

            Tabella ltabella = new Tabella();
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                ltabella.HeaderFont = 8;
            doc.InsertTable(ltabella.getTabella(datitabella));

            float y = datitabella.GetRowDim() * (datitabella.getNumRow() + 1);

            datitabella = new DatiTabella();
            datitabella.table = data.Tables["IntermediarioTotale"];
            datitabella.setY(doc.getLastPos() + y);
            datitabella.setX(doc.getMargineLeft());
            datitabella.setCell(175, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            datitabella.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            datitabella.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            doc.InsertTable(ltabella.getTabella(datitabella));

            // The grey band and the labels are positioned from heigthChart, so they move down as
            // rows are added to the chart.
            page.Elements.Add(new Rectangle(360, 
                                            doc.getLastPos() + heigthChart - 38,
                                            195,
                                            23, 
                                            0,
                                            new RgbColor(232, 236, 237)));
            // decido le dimensioni
            FormatNum fn = new FormatNum();
            // CreaCustom must return at least five values, because indices 0 to 4 are read below
            // and written as labels across the band.
            ArrayList min_max = fn.CreaCustom(dg.getValMax());

            page.Elements.Add(new Label(min_max[0].ToString(),
                                        360,
                                        doc.getLastPos() + heigthChart - 29,
                                        120,
                                        10,
                                        Globals.OpenTypeFontVerdana,
                                        6,
                                        TextAlign.Left,
                                        CmykColor.Black));
            page.Elements.Add(new Label(min_max[1].ToString(),
                                        360,
                                        doc.getLastPos() + heigthChart - 29,
                                        100,
                                        10,
                                        Globals.OpenTypeFontVerdana,
                                        6,
                                        TextAlign.Center,
                                        CmykColor.Black));
            page.Elements.Add(new Label(min_max[2].ToString(),
                                        403,
                                        doc.getLastPos() + heigthChart - 29,
                                        100,
                                        10,
                                        Globals.OpenTypeFontVerdana,
                                        6,
                                        TextAlign.Center,
                                        CmykColor.Black));
            page.Elements.Add(new Label(min_max[3].ToString(),
                                        448,
                                        doc.getLastPos() + heigthChart - 29,
                                        100,
                                        10,
                                        Globals.OpenTypeFontVerdana,
                                        6,
                                        TextAlign.Center,
                                        CmykColor.Black));
            page.Elements.Add(new Label(min_max[4].ToString(),
                                        452,
                                        doc.getLastPos() + heigthChart - 29,
                                        100,
                                        10,
                                        Globals.OpenTypeFontVerdana,
                                        6,
                                        TextAlign.Right,
                                        CmykColor.Black));

            // Total table height is the detail rows plus the header, then the totals rows; for
            // example, 20-point rows, 4 detail rows and 1 total give 100 + 20 = 120.
            y += datitabella.GetRowDim() * (datitabella.getNumRow());

            // The taller of table and chart decides the value passed on, so that value covers
            // both.
            if (y > heigthChart)
                doc.setLastPos(y);
            else
                doc.setLastPos(heigthChart);
        }

        /// <summary>
        /// Pie-chart layout: the chart has a fixed 140-point size, and the table is split across
        /// pages when it does not fit below the title.
        /// </summary>
        public void writeSezioneTorta(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;

            DatiTabella datitabella = new DatiTabella();
            DataSetS31 data = (DataSetS31)dataThread.Data.DatiSezione;

            int heigthChart = 140;
            float highTable = 0;

            bool next = true;

            Tabella tabella = new Tabella();
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tabella.HeaderFont = 8;
            datitabella.table = data.Tables["Intermediario"];

            DataTable tab = datitabella.table;

            datitabella.setY(doc.getLastPos());
            datitabella.setIsRet();
            datitabella.setIsLinee(1);
            datitabella.setHeader();
            datitabella.setCell(175, TextAlign.Left, Globals.OpenTypeFontVerdana, false);
            datitabella.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            datitabella.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            datitabella.setCellSpace(0);
            // Only the chart height is checked here; the table's fit is handled part by part in
            // the loop below.
            if (doc.checkMargin(heigthChart))
                doc.addPage();
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                doc.setSezTitoloDiagnosi(dataThread.SezioneReport.Titolo);
            else
                doc.setSezTitolo(dataThread.SezioneReport.Titolo);
            // grafico
            DatiGrafico dg = new DatiGrafico();
            var lDataView = new DataView(datitabella.table) {RowFilter = ""};
            dg.dataTab = lDataView.ToTable(false, setTableForChart());
            dg.setHeight(heigthChart);
            dg.setWidth(140);
            Torta t = new Torta();
            // An x of 140 + 220 = 360 places the pie to the right of the table.
            doc.InsertGrafico(t.getGrafico(dg, null), heigthChart + 220, doc.getLastPos() - 11);
            ImportedPage page = doc.getCurrentPage();
            // Each pass draws the rows that fit, and the loop ends after a pass in which the
            // remaining rows fit or the table is empty.
            while (next)
            {
                // The fit test reserves two rows beyond the data rows, and an empty table never
                // takes the split branch.
                if (tab.Rows.Count != 0 && doc.checkMargin(datitabella.GetRowDim() * (tab.Rows.Count + 2)))
                {
                    int riche = doc.getWritableRow(23, false);

                    // The first riche − 2 rows are tagged 1 and drawn on this page, and the rest
                    // are tagged 2 and carried over; with riche = 10, rows 0 to 7 stay and row 8
                    // onward moves.
                    tab.Columns.Add("ID");
                    int count = 0;
                    foreach (DataRow dr in tab.Rows)
                    {
                        if (count < riche - 2)
                        {
                            dr["ID"] = 1;
                        }
                        else
                        {
                            dr["ID"] = 2;
                        }
                        count++;
                    }
                    lDataView = new DataView(tab) {RowFilter = "ID = 1"};
                }
                else
                {
                    next = false;
                }
                // Projecting to the six display columns drops the temporary ID column from the
                // drawn table.
                datitabella.table = lDataView.ToTable(false, setTableForTable());
                datitabella.setY(doc.getLastPos());
                datitabella.setX(doc.getMargineLeft());

                doc.InsertTable(tabella.getTabella(datitabella));
                // The height accumulates for each drawn part and counts that part's header row.
                highTable += datitabella.GetRowDim() * (datitabella.getNumRow() + 1);
                if (next)
                {
                    // After moving to the next page, the header is turned back on, the height
                    // counter is reset, and tab becomes the carried-over rows without their ID
                    // column, ready for the next fit test.
                    doc.changePage(120 + 269, highTable);
                    doc.nextPage(doc.getMargineLeft());
                    datitabella.setHeader();
                    highTable = 0;
                    lDataView = new DataView(tab) {RowFilter = "ID = 2"};
                    tab = lDataView.ToTable();
                    tab.Columns.Remove(tab.Columns["ID"]);
                }
            }
            datitabella = new DatiTabella();
            datitabella.table = data.Tables["IntermediarioTotale"];
            // The totals table goes below the last drawn part, using the height accumulated on the
            // current page.
            datitabella.setY(doc.getLastPos() + highTable);
            datitabella.setX(doc.getMargineLeft());
            datitabella.setCell(175, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            datitabella.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            datitabella.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            doc.InsertTable(tabella.getTabella(datitabella));
            highTable += datitabella.GetRowDim() * (datitabella.getNumRow());
            // The height passed on is never less than the 140-point pie chart.
            if (highTable > heigthChart)
                doc.setLastPos(highTable);
            else
                doc.setLastPos(heigthChart);
        }

        /// <summary>
        /// Lists the display columns, in order, for each drawn part of the table in
        /// writeSezioneTorta.
        /// </summary>
        private string[] setTableForTable()
        {
            // Table
            string[] lColonne = new string[6];

            lColonne[0] = "Descrizione";
            lColonne[1] = "Controvalore";
            lColonne[2] = "Percentuale";
            lColonne[3] = "Red";
            lColonne[4] = "Green";
            lColonne[5] = "Blue";

            return lColonne;
        }

        /// <summary>
        /// Lists the chart columns used by both layouts: the value plus its red, green and blue
        /// components, leaving out Descrizione and Percentuale.
        /// </summary>
        private string[] setTableForChart()
        {
            // Chart Serie
            string[] lDati = new string[4];

            lDati[0] = "Controvalore";
            lDati[1] = "Red";
            lDati[2] = "Green";
            lDati[3] = "Blue";

            return lDati;
        }
    }
}
