/*
 * Draws the assets-by-need-area section: a title, a chapter header with the bank name substituted,
 * a pyramid graphic, a three-column table, a danger icon beside each flagged row, and a double
 * histogram of weight and relative risk to the right. One DataView over "PatrimonioBFAreeBisogno"
 * supplies three projections: the table columns, the "Nota" flags and the chart series. Below the
 * table, the totals, current account, in-transit, unallocated and total-assets tables are stacked.
 * The local float `value` holds the running offset below the document's last position: each table
 * is placed at last position plus value, then value grows by that table's height. The same offset
 * places the footer note and the final last position.
 */
using System;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.Presentation.Section.Charts;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using System.IO;
using System.Reflection;
using ceTe.DynamicPDF.Merger;
using GardaZa.Utilities;
using System.Data;


namespace  PDFGenerator.Presentation.Section
{
    public class S56:ISezione
    {
        public S56()
        {
        }

       
        public void writeSezione(DataThread dataThread)
        {

            DocumentPDF document = dataThread.DocumentPDF;
            DatiTabella datiTable = new DatiTabella();

            DataSetS56 dsPatrBilFin = (DataSetS56)dataThread.Data.DatiSezione;
            datiTable.table = dsPatrBilFin.Tables["PatrimonioBFAreeBisogno"];
            DataView dView = new DataView(datiTable.table);

            // An empty filter keeps every row, so all three projections see the same rows in the
            // same order.
            dView.RowFilter = "";

            // ToTable(false, ...) keeps duplicate rows and only the named columns, in the order
            // returned by setTableForTable.
            datiTable.table = dView.ToTable(false,setTableForTable());

            // Reserves the data rows plus five extra rows for the title, header and table header
            // before anything is drawn.
            if (document.checkMargin(datiTable.GetRowDim() * (datiTable.getNumRow() + 5)))
                document.addPage();

            document.setSezTitolo(dataThread.SezioneReport.Titolo);
            document.setHeaderSpace(5);
            // Replaces the "%Banca" placeholder in the resource text with the bank name held by
            // the document.
            document.setChapterHeader(Resource.S56_Testo_Report.Replace("%Banca",document.Banca));

            Piramide piramide = new Piramide();
            piramide.writeSezione(document);
            datiTable.setX(190);
            datiTable.setCellSpace(0);
            datiTable.setY(document.getLastPos());


            datiTable.setHeader();
            // Row height of 30 is kept when the table is swapped to the "Nota" column below, so
            // setDangerIcon steps its icons by the same height as the drawn rows.
            datiTable.SetRowDim(30);
            datiTable.setCell(100, TextAlign.Right, Globals.OpenTypeFontVerdana,  false);
            datiTable.setCell(60, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            datiTable.setCell(80, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            Tabella table = new Tabella();

            document.InsertTable(table.getTabella(datiTable));
            
            bool danger = false;
            // Reuses the configured DatiTabella with only the "Nota" column, so setDangerIcon
            // reads the flags row by row.
            datiTable.table = dView.ToTable(false,new string[] { "Nota" });
            danger = setDangerIcon(datiTable, document);


            // The page is captured once; the background band, legend and danger image below are
            // all added to this page.
            ImportedPage page = document.getCurrentPage();
            // Main table height including its header; e.g. row height 30 and 4 rows gives 150.
            float value = datiTable.GetRowDim() * (datiTable.getNumRow() + 1);

            DatiGrafico datiGrafico = new DatiGrafico();
            datiGrafico.dataTab = dView.ToTable(false,setTableForChart());
            datiGrafico.setHeight(185f);
            datiGrafico.setWidth(121f);
            datiGrafico.ActLabelSeries();
            IstoDoppio gIstDop = new IstoDoppio();

            // The chart sits 397 points right of the left margin and 14 points below the last
            // position.
            document.InsertGrafico(gIstDop.getGrafico(datiGrafico, null), (document.getMargineLeft()+ 397), document.getLastPos()+14);

            // New DatiTabella, so the totals table has no header and its rows take whatever
            // default height DatiTabella gives.
            datiTable = new DatiTabella();

            datiTable.table = dsPatrBilFin.Tables["TotaleAreeBisogno"];
            datiTable.setY(document.getLastPos() + value);
            datiTable.setX(document.getMargineLeft());
            datiTable.setCell(169, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            datiTable.setCell(80, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            datiTable.setCell(60, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            datiTable.setCell(79, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            document.InsertTable(table.getTabella(datiTable));
            // Header-less tables add only rows times row height to the running offset.
            value += datiTable.GetRowDim() * datiTable.getNumRow();
            datiTable = new DatiTabella();

            datiTable.table = dsPatrBilFin.Tables["ContoCorrente"];
            datiTable.setY(document.getLastPos() + value);
            datiTable.setX(document.getMargineLeft());
            datiTable.setCell(170, TextAlign.Left, Globals.OpenTypeFontVerdana, false);
            datiTable.setCell(80, TextAlign.Right, Globals.OpenTypeFontVerdana,  false);
          
            document.InsertTable(table.getTabella(datiTable));
            value +=  datiTable.GetRowDim() * datiTable.getNumRow() ;

            datiTable = new DatiTabella();

            datiTable.table = dsPatrBilFin.Tables["PartiteViaggianti"];
            datiTable.setY(document.getLastPos()+ value);
            datiTable.setX(document.getMargineLeft());
            datiTable.setCell(170, TextAlign.Left, Globals.OpenTypeFontVerdana, false);
            datiTable.setCell(80, TextAlign.Right, Globals.OpenTypeFontVerdana,  false);
           
            document.InsertTable(table.getTabella(datiTable));
            value += datiTable.GetRowDim() * datiTable.getNumRow();

            datiTable = new DatiTabella();

            datiTable.table = dsPatrBilFin.Tables["RisorseNonAllocate"];
            datiTable.setY(document.getLastPos() +value);
            datiTable.setX(document.getMargineLeft());
            datiTable.setCell(170, TextAlign.Left,Globals.OpenTypeFontVerdana,false);
            datiTable.setCell(80, TextAlign.Right, Globals.OpenTypeFontVerdana,  false);
           
            document.InsertTable(table.getTabella(datiTable));
            value +=  datiTable.GetRowDim() * datiTable.getNumRow() ;

            datiTable = new DatiTabella();

            datiTable.table = dsPatrBilFin.Tables["TotalePatrimonio"];
            datiTable.setY(document.getLastPos() + value);
            datiTable.setX(document.getMargineLeft());
            datiTable.setCell(170, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            datiTable.setCell(80, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            // The grey band is drawn only when there is a total row, 5 points left of and 10
            // points above the table, and it is added before the table is inserted.
            if (datiTable.table.Rows.Count > 0)
                page.Elements.Add(new Rectangle(document.getMargineLeft()-5, document.getLastPos() + value-10, 399, 23, 0, new RgbColor(232,236,237)));


            document.InsertTable(table.getTabella(datiTable));
            value += datiTable.GetRowDim() * datiTable.getNumRow();
            // Legend for the chart, 400 points right of the left margin.
            headerChart(page, document.getMargineLeft()+400, document.getLastPos());


            // When any row was flagged, a danger icon and the note text go below all stacked
            // tables at the current offset.
            if (danger)
            {
                string pathDanger = UtilityManager.getAppSetting("Danger");
                Assembly assembly = Assembly.GetExecutingAssembly();
            
                Stream svgStream = assembly.GetManifestResourceStream(pathDanger);

                page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(svgStream, document.getMargineLeft()-5, document.getLastPos()+ value, 0.2f));
                document.setSezFooter(Resource.S56_S57_Nota, value, 18);
            }
            // The accumulated offset of all stacked tables is handed to the document as its new
            // last position.
            document.setLastPos(value);

        }

        /// <summary>
        /// Draws the chart legend: a blue swatch for "Peso (%)" and a red swatch 11 points higher
        /// for "Rischio relativo(%)", plus a grey band 170 points down holding the 0–100% scale
        /// labels.
        /// </summary>
        private void headerChart(ceTe.DynamicPDF.Page page, float x, float y)
        {
            page.Elements.Add(new Rectangle(x + 100, y + 2, 10, 5, 0, new RgbColor(121, 142, 185)));
            page.Elements.Add(new Rectangle(x + 100, y - 9, 10, 5, 0, new RgbColor(239, 65, 53)));

            page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Peso (%)", x-25, y, 120, 10, Globals.OpenTypeFontVerdana, 9, TextAlign.Right));
            page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Rischio relativo(%)", x-25, y-11, 120, 10, Globals.OpenTypeFontVerdana, 9, TextAlign.Right));
            page.Elements.Add(new Rectangle(x - 3, y + 170, 122, 23, 0, new RgbColor(232, 236, 237)));
            page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("0%     25%     50%    75%  100%", x - 3, y + 176, 320, 10, Globals.OpenTypeFontVerdana, 7, TextAlign.Left));
        }

        /// <summary>
        /// Walks the rows starting 23 points below the last position and advances by the row height
        /// on every row, flagged or not, so each icon lines up with its row; returns true if any
        /// row has Nota equal to 1.
        /// </summary>
        private bool setDangerIcon(DatiTabella datitab, DocumentPDF document)
        {
            bool danger = false;
            float posRow = document.getLastPos()+23;

            ImportedPage page = document.getCurrentPage();

            string pathDanger = UtilityManager.getAppSetting("Danger");
            Assembly assembly = Assembly.GetExecutingAssembly();

            Stream svgStream = assembly.GetManifestResourceStream(pathDanger);
            foreach (DataRow row in datitab.table .Rows)
            {
                // The null check avoids casting DBNull; non-null values must be boxed Int32 or the
                // cast throws.
                if (!row.IsNull("Nota") && (Int32)row["Nota"] == 1)
                {
                    page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(svgStream, 365, posRow+2, 0.2f));
                    danger = true;
                }
                posRow += datitab.GetRowDim();
            }

            return danger;
        }

        /// <summary>
        /// Column names and order for the main table, matching the three cells defined in
        /// writeSezione.
        /// </summary>
        private string[] setTableForTable()
        {
            string[] column = new string[3];
            column[0] = "Controvalore";
            column[1] = "Var" ;
            column[2] = "GradoCopertura";
            return column;
        }

        /// <summary>
        /// The two series for the double histogram, weight first and relative risk second.
        /// </summary>
        private string[] setTableForChart()
        {
            string[] column = new string[2];
            column[0] = "Peso";
            column[1] = "RischioRelativo";
            return column;
        }
    }
}
