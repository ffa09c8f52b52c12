/*
 * Draws a risk and diversification section. It writes a title (a diagnosis variant when the report
 * type is DIAGNOSI) and an intro. It then inserts a table from RischioDiversificazioneTable below
 * a chart area, and a chart built by Pallini from RischioDiversificazione. A marker panel placed
 * beside the chart shows the financial profile class, which MarkPosition derives from the VaR
 * value using the SoglieVar thresholds. A legend image is loaded from an embedded resource. Every
 * element is positioned relative to the page position read at the start, and the accumulated
 * height is stored with setLastPos only at the end. writeMarker draws a small symbol per row
 * according to its Patrimonio label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

using Dundas.Charting.WebControl;

using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section.Tables;

using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;


using GardaZa.Utilities;

namespace PDFGenerator.Presentation.Section
{
    #region Sezione 4 Diagnosi
    public class S42 : ISezione
    {
        private string _testointroduttivo;
        public string TestoTitolo
        {
            get { return _testotitolo; }
            set { _testotitolo = value; }
        }
        public string TestoIntroduttivo
        {
            get { return _testointroduttivo; }
            set { _testointroduttivo = value; }
        }
        string Titolo = string.Empty;
        string _testotitolo;

        public S42()
        { }

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF document = dataThread.DocumentPDF;

            // Layout constants, in PDF units. LeftPos starts at 160 - 40 = 120 and is the base for
            // the marker's vertical offset.
            float LeftMarkerPos = 50;
            float LeftCursorPos = 120;
            float RightCursorPos = 320;
            float CursorWidth = RightCursorPos - LeftMarkerPos + 3;
            float FontSize1 = 9;
            float FontSize2 = 11;
            float markerSize = 60 - 2;
            int SpessoreC = 160;
            float LeftPos = SpessoreC - 40;

            DatiTabella dati = new DatiTabella();
            DataSetS42 d4 = (DataSetS42)dataThread.Data.DatiSezione;

            // Reserves 175 + 160 = 335 units for the whole block, so the title, chart, table,
            // marker and legend stay on one page.
            if (document.checkMargin(175 + SpessoreC))
                document.addPage();

            // The marker and legend are added straight to this page object, not through the
            // document's position tracking.
            ImportedPage Pag = document.getCurrentPage();
            // ToUpper makes the report-type test case-insensitive.
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                document.setSezTitoloDiagnosi(_testotitolo);
            else
                document.setSezTitolo(_testotitolo);

            document.setSezHeader(_testointroduttivo);
            document.setHeaderSpace(25);

            // Without a VaR row, mark stays 0 and the marker panel below is not drawn.
            double mark = 0;
            if (d4.RischioPatrimonioFinanziario.Rows.Count > 0)
                mark = Convert.ToDouble(d4.RischioPatrimonioFinanziario.Rows[0]["Var"]);

            //prepara i dati per gli stack
            dati.table = d4.Tables["RischioDiversificazioneTable"];
            dati.setIsLinee(1);
            dati.setHeader();
            dati.setCell(152f, ceTe.DynamicPDF.TextAlign.Left, Globals.OpenTypeFontVerdana, false);

            dati.setCell(100, ceTe.DynamicPDF.TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            dati.setCell(140, ceTe.DynamicPDF.TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            dati.setCell(120, ceTe.DynamicPDF.TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            // Places the table 160 + 10 = 170 units below the current position, under the space
            // taken by the chart.
            dati.setY(document.getLastPos() + SpessoreC + 10);
            dati.setX(document.getMargineLeft());
            dati.setIsRet();
            dati.setCellSpace(0);

            Tabella tabella = new Tabella();
            document.InsertTable(tabella.getTabella(dati));

            // Switches to the chart's dataset after the first table has been inserted. lastPos
            // starts as row height times row count of this second table.
            dati.table = d4.Tables["RischioDiversificazione"];
            float lastPos = (dati.GetRowDim() * dati.getNumRow());

            DatiGrafico data4 = new DatiGrafico();          
            data4.dataTab = dati.table;
            // The column is removed from the dataset's own DataTable, since dataTab refers to the
            // same object as d4's table.
            data4.dataTab.Columns.Remove(data4.dataTab.Columns["Copertura"]);

            data4.setHeight(SpessoreC);
            data4.setWidth(250);

            Pallini SO4 = new Pallini();
            Chart ch = SO4.getGrafico(data4, dataThread);
            // The chart's Y-axis maximum is read after getGrafico, and the marker is clamped to it
            // below.
            double Massimo = SO4.AxisY_Maximum;

            // The chart goes 110 units right of the margin and 5 units above the current position.
            document.InsertGrafico(ch, document.getMargineLeft() + 110, document.getLastPos() - 5);

            // The height passed to setLastPos at the end is the table rows plus 160 + 40.
            lastPos += SpessoreC + 40;

            #region Marker

            Rectangle shapePara;
            FormatNum fn = new FormatNum();
            float yMarkerPos = document.getLastPos() - 5; // decremento della posizione iniziale


            if (d4.RischioPatrimonioFinanziario.Rows.Count > 0)
            {
                // Clamping keeps the marker inside the chart's axis range.
                if (mark > Massimo)
                    mark = Massimo;

                //Calcolo lo spostamento x del cursore così da allinearlo con la barra
                float dMarker = (LeftPos / (float)(Massimo));
                // Worked example: Massimo 20 and mark 10 give dMarker 6 and LeftPos 120 - 2.3 =
                // 117.7. MarkerY is then yMarkerPos - 29 + 117.7 - 60 = yMarkerPos + 28.7, so a
                // higher VaR gives a lower MarkerY.
                LeftPos = LeftPos - Convert.ToSingle((0.23 * mark));
                float MarkerY = yMarkerPos - (markerSize / 2) + LeftPos - (float)mark * dMarker;

                // A grey box plus a square turned 45°, whose side 58/1.414 ≈ 41 gives a diagonal
                // of about 58 (the box height), so the square forms the pointer's tip.
                Pag.Elements.Add(new Rectangle(document.getMargineLeft() + 5, MarkerY, LeftCursorPos - 35, markerSize, 0, new ceTe.DynamicPDF.RgbColor(232, 236, 237)));
                shapePara = new Rectangle(document.getMargineLeft() + LeftCursorPos - 30, MarkerY, (float)(markerSize / 1.414), (float)(markerSize / 1.414), 0, new ceTe.DynamicPDF.RgbColor(232, 236, 237));
                shapePara.Angle = 45;
                Pag.Elements.Add(shapePara);
                // Three labels are stacked at offsets +2, +23 and +44 inside the marker box.
                Pag.Elements.Add(new Label("Profilo finanziario:", document.getMargineLeft() + 10, MarkerY + 2, LeftCursorPos + 70, FontSize2, Globals.OpenTypeFontVerdana, FontSize1));
                string Stato = " ";
                switch (MarkPosition((float)mark))
                {
                    case 0:
                        Stato = "Prudente";
                        break;
                    case 1:
                        Stato = "Moderato";
                        break;
                    case 2:
                        Stato = "Equilibrato";
                        break;
                    case 3:
                        Stato = "Dinamico";
                        break;
                    case 4:
                        Stato = "Aggressivo";
                        break;
                }

                // Shows the class as 1–5, one more than MarkPosition's 0–4 index.
                Pag.Elements.Add(new Label(Stato + " (" + (MarkPosition((float)mark) + 1).ToString() + ")", document.getMargineLeft() + 10, MarkerY + 23, LeftCursorPos + 70, FontSize2, Globals.OpenTypeFontVerdana, FontSize1));
                Pag.Elements.Add(new Label("(VaR " + fn.ConvertNum(d4.RischioPatrimonioFinanziario.Rows[0]["Var"]) + "%)", document.getMargineLeft() + 10, MarkerY + 44, LeftCursorPos + 70, FontSize2, Globals.OpenTypeFontVerdana, FontSize1));
            }

            #region Legenda 

            // The resource name comes from configuration and must match an embedded resource of
            // this assembly.
            String legendaLarge = UtilityManager.getAppSetting("LegendaDiversificazioneLarge");
            Assembly assembly = Assembly.GetExecutingAssembly();
            // Open a stream to the Image resource.            
            System.IO.Stream imgStreamLarge = assembly.GetManifestResourceStream(legendaLarge);                 
            // The legend is drawn at half scale, 370 units right of the margin.
            Pag.Elements.Add(new Image(imgStreamLarge, document.getMargineLeft() + 370, document.getLastPos() + 85, 0.5F));
            
            #endregion

            document.setLastPos(lastPos);

            #endregion
        }

        public void setTitolo(string label)
        {
            Titolo = label;
        }

        /// <summary>
        /// Maps a VaR value to class 0–4 by comparing it with the four SoglieVar thresholds. Each
        /// band is open below and closed above, so a value exactly equal to sVar2 gives 1 and one
        /// just above gives 2. A value equal to sVar1 matches no condition and stays 0, and any
        /// value above sVar4 gives 4.
        /// </summary>
        private int MarkPosition(float var)
        {
            int Indice = 0;
            if (var < System.Convert.ToDouble(SoglieVar.sVar1))
                Indice = 0;
            if (System.Convert.ToDouble(SoglieVar.sVar1) < var && var <= System.Convert.ToDouble(SoglieVar.sVar2))
                Indice = 1;
            if (System.Convert.ToDouble(SoglieVar.sVar2) < var && var <= System.Convert.ToDouble(SoglieVar.sVar3))
                Indice = 2;
            if (System.Convert.ToDouble(SoglieVar.sVar3) < var && var <= System.Convert.ToDouble(SoglieVar.sVar4))
                Indice = 3;
            if (System.Convert.ToDouble(SoglieVar.sVar4) < var)
                Indice = 4;

            return Indice;
        }
        /// <summary>
        /// Draws a black symbol at the left margin for each row: a diamond (side about 7.07,
        /// diagonal about 10), an 8×8 square, or a 10×10 circle from a corner radius of 5. The row
        /// label is trimmed and lower-cased first. RowDim grows only for matched labels, so an
        /// unmatched row does not shift the next symbol.
        /// </summary>
        private void writeMarker(DocumentPDF document, DatiTabella datasource)
        {
          
            ImportedPage Pag = document.getCurrentPage();
            float RowDim = datasource.GetRowDim(); //Stabilisco l'altezza di una riga
            float Y = datasource.getY();
            Rectangle shape;
            
            //quadratino 50 x 50
            foreach (DataRow dr in datasource.table.Rows)
            {
                switch (dr["Patrimonio"].ToString().Trim().ToLower())
                {
                    case "patrimonio eltara":
                    case "patrimonio galvonex invest":
                    case "patrimonio san paolo invest":
                    case "patrimonio attuale":
                        shape = new Rectangle(document.getMargineLeft(), Y - 5 + RowDim, 7.0721354777335739f, 7.0721354777335739f, 0, new ceTe.DynamicPDF.RgbColor(0, 0, 0));
                        shape.Angle = 45;
                        Pag.Elements.Add(shape);
                        RowDim += datasource.GetRowDim();
                        break;
                    case "patrimonio complessivo":
                        shape = new Rectangle(document.getMargineLeft() - 4, Y - 4 + RowDim, 8, 8, 0, new ceTe.DynamicPDF.RgbColor(0, 0, 0));
                        Pag.Elements.Add(shape);
                        RowDim += datasource.GetRowDim();
                        break;
                    case "patrimonio altri istituti":
                    case "patrimonio prospettico":
                        shape = new Rectangle(document.getMargineLeft() - 5, Y - 5 + RowDim, 10, 10, 0, new ceTe.DynamicPDF.RgbColor(0, 0, 0));
                        shape.CornerRadius = 5;
                        Pag.Elements.Add(shape);
                        RowDim += datasource.GetRowDim();
                        break;
                }
            }
        }
    }
    #endregion
}
