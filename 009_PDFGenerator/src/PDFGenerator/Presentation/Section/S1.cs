/*  Import Library   */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
/* */
namespace PDFGenerator.Presentation.Section
{
    using ceTe.DynamicPDF;
    using ceTe.DynamicPDF.PageElements;
    using ceTe.DynamicPDF.Merger;
    using NLog;
    using PDFGenerator.BusinessLayer;
    using PDFGenerator.Presentation.Section.Charts;
    using PDFGenerator.Presentation.Section.Tables;

    /// <summary>
    /// Draws a section made of a three-column table with a bold totals table under it, a bar chart
    /// and scale on the right, and an optional footnote, then moves the document's vertical
    /// position past whichever part is taller.
    /// </summary>
    public class S1 : ISezione
    {
        public S1()
        {
        }

        #region Metodi di report
        /// <summary>
        /// Expects the section data set to hold DatiPatrimonio, DatiGrafico and
        /// DatiPatrimonioTotale; row 0 of the first two is read directly, so an empty table throws
        /// here.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF document = dataThread.DocumentPDF;
            DatiTabella datitab = new DatiTabella();
            DataSet set = dataThread.Data.DatiSezione;
            //altezza minima 
            int altezzaMinima = 120;


            #region CELL
            datitab.table = set.Tables["DatiPatrimonio"];

            //Prima del settaggio delle colonne recupero i dati da DataTable e li passo
            //al detitab
            datitab.setIsRet();
            // The three setCell calls define the columns in order, with widths 175, 90 and 40 (305
            // in all); the totals table below repeats the same widths so its columns line up.
            datitab.setIsLinee(1);
            datitab.setHeader();
            datitab.setCell(175, TextAlign.Left, Globals.OpenTypeFontVerdana, false);
            datitab.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            datitab.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            #endregion

            // A new page is started when checkMargin returns true for either the table height (row
            // height times row count) or the 120 minimum.
            if (document.checkMargin(datitab.GetRowDim() * datitab.getNumRow()) || document.checkMargin(altezzaMinima)) document.addPage();

            // DIAGNOSI reports, compared case-insensitively, get a different title style; the
            // title comes from the section configuration.
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                document.setSezTitoloDiagnosi(dataThread.SezioneReport.Titolo);
            else
                document.setSezTitolo(dataThread.SezioneReport.Titolo);
            
            // Taken after any page break, so the legend, scale band and labels added below land on
            // the page where the section starts.
            ImportedPage h = document.getCurrentPage();

            #region GRAFICO
            DatiGrafico graf = new DatiGrafico();

            graf.dataTab = set.Tables["DatiGrafico"];
            string rete2 = "";
            if (dataThread.Rete == "F")
            {
                rete2 = "Eltara";
            }
            else
            {
                rete2 = "Galvonex Invest";
            }

            // Both series non-zero: a two-entry legend with round swatches is drawn above the
            // chart. The casts to decimal throw if either column holds DBNull.
            if ((decimal)graf.dataTab.Rows[0]["Controvalore2"] != 0 && (decimal)graf.dataTab.Rows[0]["Controvalore1"] != 0)
            {
                Rectangle rettangolo = new Rectangle(document.getMargineLeft() + 62, document.getLastPos() + 18, 11, 11, 1, new RgbColor(228, 232, 106));
                rettangolo.CornerRadius = 5;
                rettangolo.BorderWidth = 0;
                h.Elements.Add(rettangolo);
                h.Elements.Add(new Label(rete2, (document.getMargineLeft() + 75), (document.getLastPos() + 20), 120, 10, Globals.OpenTypeFontVerdana, 7, ceTe.DynamicPDF.CmykColor.Black));
                rettangolo = new Rectangle(document.getMargineLeft() + 139, document.getLastPos() + 18, 11, 11, 1, new RgbColor(128, 0, 255));
                rettangolo.CornerRadius = 5;
                rettangolo.BorderWidth = 0;
                h.Elements.Add(rettangolo);
                h.Elements.Add(new Label("altri istituti", (document.getMargineLeft() + 151), (document.getLastPos() + 20), 120, 10, Globals.OpenTypeFontVerdana, 7, ceTe.DynamicPDF.CmykColor.Black));
            }
            else
            {
                string v = "";
                // Only the second series non-zero: no legend; the first table row is relabelled
                // and takes the Red1/Green1/Blue1 colour from the chart row, so the row matches
                // the single bar.
                if ((decimal)graf.dataTab.Rows[0]["Controvalore1"] == 0 && (decimal)graf.dataTab.Rows[0]["Controvalore2"] != 0)
                {
                    v = "Finanziario altri Istituti";
                    datitab.table.Rows[0]["Patrimonio"] = v;
                    datitab.table.Rows[0]["Red"] = graf.dataTab.Rows[0]["Red1"];
                    datitab.table.Rows[0]["Green"] = graf.dataTab.Rows[0]["Green1"];
                    datitab.table.Rows[0]["Blue"] = graf.dataTab.Rows[0]["Blue1"];
                }
                else if ((decimal)graf.dataTab.Rows[0]["Controvalore2"] == 0 && (decimal)graf.dataTab.Rows[0]["Controvalore1"] == 0)
                {
                    v = "Finanziario";
                    datitab.table.Rows[0]["Patrimonio"] = v;
                }
                else
                {
                    // Only the first series non-zero: the label depends on Rete and the row takes
                    // the chart's Red/Green/Blue colour. When both are zero, only the label was
                    // changed above.
                    if (dataThread.Rete == "F")
                        v = "Finanziario Eltara";
                    else
                        v = "Finanziario Galvonex Invest";

                    datitab.table.Rows[0]["Patrimonio"] = v;
                    datitab.table.Rows[0]["Red"] = graf.dataTab.Rows[0]["Red"];
                    datitab.table.Rows[0]["Green"] = graf.dataTab.Rows[0]["Green"];
                    datitab.table.Rows[0]["Blue"] = graf.dataTab.Rows[0]["Blue"];
                }
            }

            graf.setHeight(altezzaMinima);
            graf.setWidth(207);
            Istobarre isto = new Istobarre();
            // The chart sits at x 349, 12 above the current position, so it aligns with the top of
            // the table drawn next at the left margin.
            document.InsertGrafico(isto.getGrafico(graf, null), 349, document.getLastPos() - 12);

            #endregion

            #region DatitabTEST
            datitab.setY(document.getLastPos());
            datitab.setX(document.getMargineLeft());
            datitab.setCellSpace(0);
            Tabella tabLocal = new Tabella();
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tabLocal.HeaderFont = 8;
            document.InsertTable(tabLocal.getTabella(datitab));
            #endregion
            // Height of the main table including its header row from setHeader, hence the +1; with
            // 4 rows of height 15 this gives 75, the offset used for the totals table.
            float y = (datitab.GetRowDim() * (datitab.getNumRow() + 1));
            #region DatitabTESTTot
            // The totals table is a new DatiTabella with no setHeader call and bold cells, and it
            // reuses tabLocal, so the DIAGNOSI header font setting carries over.
            datitab = new DatiTabella();
            datitab.table = set.Tables["DatiPatrimonioTotale"];
            datitab.setY(document.getLastPos() + y);
            datitab.setX(document.getMargineLeft());
            datitab.setCell(175, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            datitab.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);


            datitab.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            document.InsertTable(tabLocal.getTabella(datitab));

            #endregion

            #region grafico maggiore
            // A grey band under the chart with three labels at left, centre and right taken from
            // entries 0, 2 and 4 of the CreaCustom list built from the chart's maximum value, so
            // that list must hold at least five entries.
            h.Elements.Add(new Rectangle((float)358.00, (document.getLastPos() + 82), (float)199.00, (float)23.00, 0, new RgbColor(232, 236, 237)));
            FormatNum fn = new FormatNum();
            ArrayList al = fn.CreaCustom(graf.getValMax());
            h.Elements.Add(new Label(al[0].ToString(), 360, (document.getLastPos() + 91), 120, 10, Globals.OpenTypeFontVerdana, 6, TextAlign.Left, ceTe.DynamicPDF.CmykColor.Black));
            h.Elements.Add(new Label(al[2].ToString(), 403, (document.getLastPos() + 91), 100, 10, Globals.OpenTypeFontVerdana, 6, TextAlign.Center, ceTe.DynamicPDF.CmykColor.Black));
            h.Elements.Add(new Label(al[4].ToString(), 454, (document.getLastPos() + 91), 100, 10, Globals.OpenTypeFontVerdana, 6, TextAlign.Right, ceTe.DynamicPDF.CmykColor.Black));
            #endregion

            // y now spans both tables: main table with header plus totals rows.
            y += (datitab.GetRowDim() * datitab.getNumRow());


            // nota sotto la tabella a sinistra
            if (dataThread.TotalNegativeCurrentAccountValue != 0)
            {
                FormatNum fnNota = new FormatNum();
                string formattedValue = fnNota.ConvertNum(dataThread.TotalNegativeCurrentAccountValue);
                // The footnote is drawn at offset y, and y grows by 15 so the final position
                // clears it.
                document.setSezFooter(string.Format(Resource.S1_DiagnosesFootNote, formattedValue), y, 0, 7);
                y += 15;
            }




            // setLastPos gets the larger of the tables' height and 120; e.g. y of 90 gives 120, so
            // the chart is never cut by the next section.
            if (y > altezzaMinima) document.setLastPos(y); else document.setLastPos(altezzaMinima);
        }
        #endregion
    }
}
