/*
 * Renders one report section into the shared DocumentPDF. It draws a pyramid graphic with a narrow
 * Var and GradoCopertura table and a double bar chart of model against current percentages, then a
 * block of pyramid totals. Below those come a detailed table by need area, its totals, and the
 * current account, in-transit, unassociated resources and overall patrimony tables. Every block
 * after the first table is placed at document.getLastPos() plus a running float total, which grows
 * by each block's height and is finally handed to setLastPos. setDangerIcon marks flagged rows
 * with a warning icon, and its return value decides whether a footnote is added and which one.
 */
using System.IO;
using System.Data;
using System.Data.SqlClient;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using Font = ceTe.DynamicPDF.Font;
using RgbColor = ceTe.DynamicPDF.RgbColor;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using NLog;
using PDFGenerator.Presentation.Section.Charts;
using System.Reflection;
using GardaZa.Utilities;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Section writer called through ISezione; it declares no fields, so each writeSezione call
    /// builds all its tables afresh from the DataSetS57 carried by the thread.
    /// </summary>
    public class S57 : ISezione
    {
        public S57()
        {

        }

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF document = dataThread.DocumentPDF;
            PDFGenerator.Presentation.Section.Tables.DatiTabella Tab = new PDFGenerator.Presentation.Section.Tables.DatiTabella();
            // The cast throws InvalidCastException when DatiSezione holds a different data set
            // type, so this writer only works with DataSetS57 data.
            DataSetS57 oDataSet = (DataSetS57)dataThread.Data.DatiSezione;
            Tab.table = oDataSet.Tables["PatrimonioBFAreeBisogno"];


            //escludo le colonne del grafico
            DataView view = new DataView(Tab.table);
            // An empty RowFilter keeps every row; ToTable(false, ...) copies only the Var and
            // GradoCopertura columns and keeps duplicate rows, so the note and chart columns stay
            // out of the printed table.
            view.RowFilter = "";
            Tab.table = view.ToTable(false, setTableForTable());
            // Asks for room for twenty rows at the table's current row height before anything is
            // written, and starts the whole section on a fresh page when checkMargin reports it
            // would not fit.
            if (document.checkMargin(Tab.GetRowDim() * 20))
                document.addPage();

            document.setSezTitolo(dataThread.SezioneReport.Titolo, true);
            document.setSezHeader(dataThread.SezioneReport.TestoIntroduttivo);

            // The pyramid graphic is written first; the narrow table is then placed at x = 200 and
            // at the last position read after the pyramid.
            PDFGenerator.Presentation.Section.Tables.Piramide pir = new PDFGenerator.Presentation.Section.Tables.Piramide();
            pir.writeSezione(document);

            
            Tab.setX(200);
            Tab.setCellSpace(0);
            Tab.setY(document.getLastPos());
            Tab.setHeader();
            // Row height is fixed at 30 on this DatiTabella; setDangerIcon and the total below
            // read it back through GetRowDim, which keeps the icons and offsets in step with these
            // rows.
            Tab.SetRowDim(30);
            Tab.setCell(125, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            Tab.setCell(100, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdana, false);


            // Tabd is reused for every later InsertTable call in this method.
            PDFGenerator.Presentation.Section.Tables.Tabella Tabd = new PDFGenerator.Presentation.Section.Tables.Tabella();
            document.InsertTable(Tabd.getTabella(Tab));

            int nota = 0;
            // Swaps in a Nota-only projection of the same view, so row i here is row i of the
            // printed table and setDangerIcon can put each icon on the matching line.
            Tab.table = view.ToTable(false, new string[] { "Nota" });
            nota = setDangerIcon(Tab, document);

            ImportedPage PaginaCorrente = document.getCurrentPage();
            // Height of the first table, header included: with 30 per row and 4 rows, 30 * (4 + 1)
            // = 150. From here on total is the offset below getLastPos at which each later block
            // starts.
            float total = Tab.GetRowDim() * (Tab.getNumRow() + 1);
         
            
            PDFGenerator.Presentation.Section.Charts.DatiGrafico gr = new PDFGenerator.Presentation.Section.Charts.DatiGrafico();

            // The chart receives only the model and current percentage columns, in that order.
            gr.dataTab = view.ToTable(false, setTableForChart());
            gr.setHeight(185);
            gr.setWidth(123);
            gr.ActLabelSeries();
            PDFGenerator.Presentation.Section.Charts.IstoDoppio IC = new PDFGenerator.Presentation.Section.Charts.IstoDoppio();
      
            // The chart sits 395 points right of the left margin and 14 points below the last
            // position.
            document.InsertGrafico(IC.getGrafico(gr, null), document.getMargineLeft() + 395, document.getLastPos() +14);
            
            float y = 0;

            // Reads the flag from the first TotalePiramide row; an empty table makes the row index
            // throw, and a DBNull value makes the bool cast throw.
            if ((bool)oDataSet.Tables["TotalePiramide"].Rows[0]["HasRisorseNonAllocate"])
            {
                // The totals block starts 30 points below the bottom of the first table.
                y = document.getLastPos() + total + 30;
                DataTable d;
                DataView dataView = new DataView(oDataSet.Tables["TotalePiramide"]);
                // Each of the three total rows is pulled out by its DESCRIZIONE text and drawn as
                // its own one-row table, so they appear in a fixed order whatever their order in
                // the data set; a text that matches no row yields an empty table.
                dataView.RowFilter = " DESCRIZIONE= 'TOTALE RISORSE ALLOCATE'";
                d = dataView.ToTable();
               
                Tab = new PDFGenerator.Presentation.Section.Tables.DatiTabella();
                Tab.table = d;
                // This Tabella gets its position from the constructor and is drawn with Draw,
                // unlike the DatiTabella tables placed with InsertTable.
                PDFGenerator.Presentation.Section.Tables.Tabella Tabt = new PDFGenerator.Presentation.Section.Tables.Tabella(document.getMargineLeft(), y);
                Tabt.Datasource = Tab.table;
                Tabt.Header = false;
                Tabt.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("Descrizione", "Descrizione", 195, PDFGenerator.Presentation.Section.Tables.TipoAllineamento.SINISTRA,
                    false, 8, true));
                Tabt.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("Var", "Rischio<BR>(VaR %)", 90,
                PDFGenerator.Presentation.Section.Tables.TipoAllineamento.DESTRA, false, 8, true));
                Tabt.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("CoperturaPercentuale", "CoperturaPercentuale", 100,
                    PDFGenerator.Presentation.Section.Tables.TipoAllineamento.DESTRA, false, 8, true));
                Tabt.Draw(Tab, document, false);

              
                // Each one-row table moves y down 23 points for the next one.
                y += (23);


                dataView = new DataView(oDataSet.Tables["TotalePiramide"]);
                dataView.RowFilter = " DESCRIZIONE= 'Risorse non allocate'";
                d = dataView.ToTable();

                Tab = new PDFGenerator.Presentation.Section.Tables.DatiTabella();
                Tab.table = d;
                 Tabt = new PDFGenerator.Presentation.Section.Tables.Tabella(document.getMargineLeft(), y);
                Tabt.Datasource = Tab.table;
                Tabt.Header = false;
                Tabt.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("Descrizione", "Descrizione", 195, PDFGenerator.Presentation.Section.Tables.TipoAllineamento.SINISTRA,
                    false, 8, false));
                Tabt.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("Var", "Rischio<BR>(VaR %)", 90,
                PDFGenerator.Presentation.Section.Tables.TipoAllineamento.DESTRA, false, 8, false));
                Tabt.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("CoperturaPercentuale", "CoperturaPercentuale", 100,
                    PDFGenerator.Presentation.Section.Tables.TipoAllineamento.DESTRA, false, 8, false));
                Tabt.Draw(Tab, document, false);
                y+=(23);

                
                dataView = new DataView(oDataSet.Tables["TotalePiramide"]);
                dataView.RowFilter = " DESCRIZIONE= 'TOTALE RISORSE FINANZIARIE'";
                d = dataView.ToTable();

                Tab = new PDFGenerator.Presentation.Section.Tables.DatiTabella();
                Tab.table = d;
                Tabt = new PDFGenerator.Presentation.Section.Tables.Tabella(document.getMargineLeft(), y);
                Tabt.Datasource = Tab.table;
                Tabt.Header = false;
                // The rows differ only in the two boolean Colonna arguments: the allocated row
                // passes false then true, the unallocated row false then false, and this overall
                // total true then true.
                Tabt.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("Descrizione", "Descrizione", 195, PDFGenerator.Presentation.Section.Tables.TipoAllineamento.SINISTRA,
                    true, 8, true));
                Tabt.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("Var", "Rischio<BR>(VaR %)", 90,
                PDFGenerator.Presentation.Section.Tables.TipoAllineamento.DESTRA, true, 8, true));
                Tabt.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("CoperturaPercentuale", "CoperturaPercentuale", 100,
                    PDFGenerator.Presentation.Section.Tables.TipoAllineamento.DESTRA, true, 8, true));
                Tabt.Draw(Tab, document, false);


                // Adds three rows plus a 5-point gap, using the row height of the newly created
                // DatiTabella, not the 30 set on the first table.
                total += Tab.GetRowDim() * 3 + 5;

                
            }
            else
            {
                // Without unallocated resources, the whole TotalePiramide table is drawn in one
                // call at the same 30-point gap, with both boolean Colonna flags true.
                y = document.getLastPos() + total + 30;
                PDFGenerator.Presentation.Section.Tables.Tabella Tabt = new PDFGenerator.Presentation.Section.Tables.Tabella(document.getMargineLeft(), y);

                Tabt.Datasource = oDataSet.Tables["TotalePiramide"];

                Tab = new PDFGenerator.Presentation.Section.Tables.DatiTabella();
                Tab.table = oDataSet.Tables["TotalePiramide"];
                Tabt.Header = false;
                Tabt.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("Descrizione", "Descrizione", 195, PDFGenerator.Presentation.Section.Tables.TipoAllineamento.SINISTRA,
                    true, 8, true));
                Tabt.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("Var", "Rischio<BR>(VaR %)", 90,
                PDFGenerator.Presentation.Section.Tables.TipoAllineamento.DESTRA, true, 8, true));
                Tabt.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("CoperturaPercentuale", "CoperturaPercentuale", 100,
                    PDFGenerator.Presentation.Section.Tables.TipoAllineamento.DESTRA, true, 8, true));
                Tabt.Draw(Tab, document, false);
                // Header is false, so only the rows are counted, plus a 5-point gap.
                total += Tab.GetRowDim() * Tab.getNumRow() + 5;
            }
           
            // A pale band is drawn 10 points above the current offset, and the caption label sits
            // 5 points lower and 20 points further right inside it; total then grows by one row
            // height so the next table starts below the band.
            PaginaCorrente.Elements.Add(new Rectangle(document.getMargineLeft() - 5+ 115, 
                document.getLastPos() + total - 10, 260, 23, 0, new RgbColor(232,236,237)));//pale blue  232 236 237
            
            PaginaCorrente.Elements.Add(new Label("Piramide attuale              Piramide modello",
                    document.getMargineLeft()-5 + 135, document.getLastPos() + total - 5, 320, 23, Globals.OpenTypeFontVerdanaB, 9, ceTe.DynamicPDF.CmykColor.Red));
            total += Tab.GetRowDim();

            Tab = new PDFGenerator.Presentation.Section.Tables.DatiTabella();
            Tab.table = oDataSet.Tables["PatrimonioBFAreeBisogno"];
            //escludo le colonne del grafico
            view = new DataView(Tab.table);
            view.RowFilter = "";
            // A second projection of the same source table, this time with the seven detailed
            // need-area columns; seven setCell calls follow, with widths summing to 512.
            Tab.table = view.ToTable(false, setTableForTable2());
           
            Tab.setY(document.getLastPos() + total);
            Tab.setX(document.getMargineLeft());
            Tab.setHeader();
            Tab.setIsLinee(1);
            Tab.setCell(100, ceTe.DynamicPDF.TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            Tab.setCell(85, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            Tab.setCell(45, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            Tab.setCell(85, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            Tab.setCell(45, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            Tab.setCell(80, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            Tab.setCell(72, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdana, false);

           
            document.InsertTable(Tabd.getTabella(Tab));
            // Header plus rows, as for the first table.
            total += Tab.GetRowDim() * (Tab.getNumRow() + 1);

            Tab = new PDFGenerator.Presentation.Section.Tables.DatiTabella();
            Tab.table = oDataSet.Tables["TotaleAreeBisogno"];
            //escludo le colonne del grafico
            view = new DataView(Tab.table);
            view.RowFilter = "";
            // The area totals line uses five of the columns in the bold font; it has no setHeader
            // call, and its height is counted from rows alone.
            Tab.table = view.ToTable(false, setTableForTotal2());
           
            Tab.setY(document.getLastPos() + total);
            Tab.setX(document.getMargineLeft());
            Tab.setCell(100, ceTe.DynamicPDF.TextAlign.Center, Globals.OpenTypeFontVerdanaB, true);
            Tab.setCell(85, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            Tab.setCell(45, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            Tab.setCell(85, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdanaB,true);
            Tab.setCell(45, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);


            // A 520-point background band is placed 10 points above the totals' top edge, the same
            // offset used for the caption band.
            PaginaCorrente.Elements.Add(new Rectangle(document.getMargineLeft() - 5, document.getLastPos() + total - 10,
                520, 23, 0, new RgbColor(232, 236, 237)));//pale blue
            
            document.InsertTable(Tabd.getTabella(Tab));
            total += Tab.GetRowDim() * Tab.getNumRow();
            

            //conti correnti
            Tab = new PDFGenerator.Presentation.Section.Tables.DatiTabella();
            // This table and the next three each use two cells, 100 and 85 wide, and stack
            // directly below one another; each adds rows times row height to total, with no
            // header.
            Tab.table = oDataSet.Tables["ContoCorrente"];
            Tab.setY(document.getLastPos() + total);
            Tab.setX(document.getMargineLeft());
            Tab.setCell(100, ceTe.DynamicPDF.TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            Tab.setCell(85, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            document.InsertTable(Tabd.getTabella(Tab));
            total += Tab.GetRowDim() * Tab.getNumRow() ;
            //Partite viaggianti
            Tab = new PDFGenerator.Presentation.Section.Tables.DatiTabella();
            Tab.table = oDataSet.Tables["PartiteViaggianti"];
            Tab.setY(document.getLastPos() + total );
            Tab.setX(document.getMargineLeft());
            Tab.setCell(100, ceTe.DynamicPDF.TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            Tab.setCell(85, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            document.InsertTable(Tabd.getTabella(Tab));
            total += Tab.GetRowDim() * Tab.getNumRow();
            //risorse non associate
            Tab = new PDFGenerator.Presentation.Section.Tables.DatiTabella();
            Tab.table = oDataSet.Tables["RisorseNonAssociate"];
            Tab.setY(document.getLastPos() + total);
            Tab.setX(document.getMargineLeft());
            Tab.setCell(100, ceTe.DynamicPDF.TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            Tab.setCell(85, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            document.InsertTable(Tabd.getTabella(Tab));
            total += Tab.GetRowDim() * Tab.getNumRow() ;

            //totale patrimonio
            Tab = new PDFGenerator.Presentation.Section.Tables.DatiTabella();
            // The overall patrimony total repeats the bold font and the true flag used for the
            // area totals.
            Tab.table = oDataSet.Tables["TotalePatrimonio"];
            Tab.setY(document.getLastPos() + total);
            Tab.setX(document.getMargineLeft());
            Tab.setCell(100, ceTe.DynamicPDF.TextAlign.Center, Globals.OpenTypeFontVerdanaB, true);
            Tab.setCell(85, ceTe.DynamicPDF.TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            
            document.InsertTable(Tabd.getTabella(Tab));
            total += Tab.GetRowDim() * Tab.getNumRow();

            // The chart legend and axis are placed from the last position, one point further right
            // than the chart itself.
            headerChart(PaginaCorrente, document.getMargineLeft()+396, document.getLastPos());
            
            
            // nota is the Nota value of the last flagged row found by setDangerIcon. A value of 1
            // picks S56_S57_Nota, 2 picks S56_S57_NotaVar, and 0 means no row was flagged and no
            // footnote is written.
            if (nota > 0)
            {
                // The Danger setting supplies the manifest resource name of the warning image;
                // this icon goes 5 points left of the margin at the bottom of the stacked tables,
                // level with the footnote offset.
                string path = UtilityManager.getAppSetting("Danger");
                Assembly a = Assembly.GetExecutingAssembly();
                Stream resourceStream = a.GetManifestResourceStream(path);
                
                PaginaCorrente.Elements.Add(new Image(resourceStream,  document.getMargineLeft()-5, document.getLastPos()+ total , .2F));
                if ( nota == 1 )
                    document.setSezFooter(Resource.S56_S57_Nota, total, 18);
                else
                    document.setSezFooter(Resource.S56_S57_NotaVar, total, 18);
            }
           
            // Passes the accumulated offset to the document as the section's end position.
            document.setLastPos(total);

        }


        /// <summary>
        /// Draws the chart legend and axis scale around (x, y). The blue-grey swatch pairs with the
        /// Piramide Modello caption and the red swatch with Piramide Attuale, stacked 11 points
        /// apart. At y + 170 a pale band carries the 0% to 100% tick labels across the 122-point
        /// width.
        /// </summary>
        void headerChart(ImportedPage page, float x, float y){
            //square azzurro
            page.Elements.Add(new Rectangle(x + 100, y+2, 10, 5, 0,
                    new RgbColor(121,142,185)));
            page.Elements.Add(new Rectangle(x + 100, y - 9, 10, 5, 0,
                    new RgbColor(239, 65, 53)));
            page.Elements.Add(new Label("Piramide Modello", x - 25, y, 120, 10, Globals.OpenTypeFontVerdana,9, ceTe.DynamicPDF.TextAlign.Right));
            page.Elements.Add(new Label("Piramide Attuale", x - 25, y - 11, 120, 10, Globals.OpenTypeFontVerdana, 9, ceTe.DynamicPDF.TextAlign.Right));
            page.Elements.Add(new Rectangle(x, y+170, 122, 23, 0,
                        new RgbColor(232, 236, 237)));//pale blue
            
            page.Elements.Add(new Label("0%     25%     50%    75%  100%",  x, y + 176, 122, 10, Globals.OpenTypeFontVerdana, 7, ceTe.DynamicPDF.TextAlign.Center));

        }

        /// <summary>
        /// Walks the Nota-only table, starting 23 points below the last position to clear the
        /// header, and adds the warning image at x = 370 for each row whose Nota is 1 or 2. Flagged
        /// or not, every row moves pos down one row height, so with rows of 30 the third row's icon
        /// lands at lastPos + 23 + 60 + 2. Returns the Nota of the last flagged row, or 0 if none;
        /// a non-null Nota that is not an int makes the cast throw.
        /// </summary>
        private int setDangerIcon(PDFGenerator.Presentation.Section.Tables.DatiTabella datitab, DocumentPDF document)
        {
            int nota = 0;
            float pos= document.getLastPos();
            pos +=  23 ;
            ImportedPage PaginaCorrente = document.getCurrentPage();
            string path = UtilityManager.getAppSetting("Danger");
            Assembly a = Assembly.GetExecutingAssembly();
            Stream resourceStream = a.GetManifestResourceStream(path);

            foreach (DataRow row in datitab.table.Rows)
            {
                if (!row.IsNull("Nota") && ((int)row["Nota"] == 1 || (int)row["Nota"] == 2))
                {
                    PaginaCorrente.Elements.Add(new Image(resourceStream, 370, pos+2, .2F));
                    // A new stream is fetched after each Image, so the next icon gets its own
                    // stream rather than the one already given to the previous image.
                    resourceStream = a.GetManifestResourceStream(path);
                    pos +=  datitab.GetRowDim();
                    nota = (int)row["Nota"];
                }
                else
                    pos +=  datitab.GetRowDim();
            }
            return nota;
        }








        /// <summary>
        /// Columns for the narrow table drawn after the pyramid graphic.
        /// </summary>
        private string[] setTableForTable()
        {
            string[] tabIn = new string[2];
            tabIn[0] = "Var";
            tabIn[1] = "GradoCopertura";

            return tabIn;
        }
        /// <summary>
        /// A description column ahead of Var and GradoCopertura.
        /// </summary>
        private string[] setTableForTotal()
        {
            string[] tabIn = new string[3];
            tabIn[0] = "DescrTotale";
            tabIn[1] = "Var";
            tabIn[2] = "GradoCopertura";

            return tabIn;
        }

        private string[] setTableForTable2()
        {
            string[] tabIn = new string[7];
            tabIn[0] = "DescrAreaBisogno";
            tabIn[1] = "ControvaloreAttuale";
            tabIn[2] = "PercentualeAttuale";
            tabIn[3] = "ControvaloreModello";
            tabIn[4] = "PercentualeModello";
            tabIn[5] = "DifferenzaEuro";
            tabIn[6] = "DifferenzaPercentuale";



            return tabIn;
        }

        private string[] setTableForTotal2()
        {
            string[] tabIn = new string[5];
            tabIn[0] = "DescrTotale";
            tabIn[1] = "ControvaloreAttuale";
            tabIn[2] = "PercentualeAttuale";
            tabIn[3] = "ControvaloreModello";
            tabIn[4] = "PercentualeModello";

            return tabIn;
        }

        private string[] setTableForChart()
        {
            string[] tabIn = new string[2];
            tabIn[0] = "PercentualeModello";
            tabIn[1] = "PercentualeAttuale";

            return tabIn;
        }



    }
}
