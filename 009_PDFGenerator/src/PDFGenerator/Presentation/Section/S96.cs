/*
 * Renders one report section into the shared PDF document. It reads four limits and a profile code
 * from the first row of the "DatiGrafico" table, inserts a chart and, for profile "A" with both
 * maximum limits positive, overlays markers for maximum market and credit risk. It then draws a
 * patrimony table whose columns, notes and row markers depend on whether dataThread.TipoReport is
 * Monitoraggio or Diagnosi. For an active monitoring profile it adds OK/NO coherence lines.
 * Positions derive from getLastPos, graficoS96.Height and the table height, and the method ends by
 * fixing the last position to 600.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;

using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Charts;
using GardaZa.Utilities;
using System.Reflection;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Section writer whose Titolo and TestoIntroduttivo must be set before writeSezione runs,
    /// because that method writes both into the section header.
    /// </summary>
    public class S96 : ISezione
    {

        string _titolo = string.Empty;
        string _testointroduttivo = string.Empty;
        /// <summary>
        /// writeSezione chooses its layout from dataThread.TipoReport and never reads this field.
        /// </summary>
        TipoReport _tipologiareport;
        public string Titolo
        {
            get { return _titolo; }
            set { _titolo = value; }
        }

        public string TestoIntroduttivo
        {
            get { return _testointroduttivo; }
            set { _testointroduttivo = value; }
        }
        public PDFGenerator.BusinessLayer.TipoReport TipologiaReport
        {
            get { return _tipologiareport; }
            set { _tipologiareport = value; }
        }
        /// <summary>
        /// Preconditions: dataThread.Data.DatiSezione must be a DataSetS96, or the cast throws, and
        /// its "DatiGrafico" table needs at least one row, because only Rows[0] is read. The report
        /// kind is compared case-insensitively in most checks, but the table branch compares it
        /// exactly.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF documentPDF = dataThread.DocumentPDF;
            DataSetS96 datiSezione = (DataSetS96)dataThread.Data.DatiSezione;
            DataTable tbGrafici = datiSezione.Tables["DatiGrafico"];
            int classerischiocredito = 0;
            // Each limit follows the same rule. If the ...Str column holds a value, "N.A." in any
            // case gives -1 and any other text leaves 0. Only when the Str column is DBNull is the
            // numeric column converted, so Str null with ClasseRischioCredito 2 gives 2.
            if (tbGrafici.Rows[0]["ClasseRischioCreditoStr"] != System.DBNull.Value)
            {
                if (tbGrafici.Rows[0]["ClasseRischioCreditoStr"].ToString().ToUpper() == "N.A.")
                {
                    classerischiocredito = -1;
                }
            }
            else
            {
                classerischiocredito = Convert.ToInt32(tbGrafici.Rows[0]["ClasseRischioCredito"]);
            }

            double rischioMercato = 0;
            // Same Str/numeric rule as above; Convert.ToInt32 rounds a fractional value before it
            // is stored in the double.
            if (tbGrafici.Rows[0]["RischioMercatoStr"] != System.DBNull.Value)
            {
                if (tbGrafici.Rows[0]["RischioMercatoStr"].ToString().ToUpper() == "N.A.")
                {
                    rischioMercato = -1;
                }
            }
            else
            {
                rischioMercato = Convert.ToInt32(tbGrafici.Rows[0]["RischioMercato"]);
            }


            decimal rischioMercatoMax = 0;
            // Kept as a decimal because it scales the vertical position of the market-risk marker
            // below; -1 and 0 both suppress that marker.
            if (tbGrafici.Rows[0]["RischioMercatoMaxStr"] != System.DBNull.Value)
            {
                if (tbGrafici.Rows[0]["RischioMercatoMaxStr"].ToString().ToUpper() == "N.A.")
                {
                    rischioMercatoMax = -1;
                }
            }
            else
            {
                rischioMercatoMax = Convert.ToDecimal(tbGrafici.Rows[0]["RischioMercatoMax"]);
            }

            int rischiocreditomax = 0;
            // Same rule; only the values 1, 2 and 3 pick a horizontal position for the credit
            // marker further down.
            if (tbGrafici.Rows[0]["RischioCreditoMaxStr"] != System.DBNull.Value)
            {
                if (tbGrafici.Rows[0]["RischioCreditoMaxStr"].ToString().ToUpper() == "N.A.")
                {
                    rischiocreditomax = -1;
                }
            }
            else
            {
                rischiocreditomax = Convert.ToInt32(tbGrafici.Rows[0]["RischioCreditoMax"]);
            }

            if (dataThread.TipoReport.ToUpper() == "MONITORAGGIO")
            {
                // Monitoraggio starts the section on a new page, and getCurrentPage runs
                // afterwards so every overlay lands on that page; Diagnosi draws on the page
                // already open.
                documentPDF.addPage();
            }
            ImportedPage actualpage = documentPDF.getCurrentPage();
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
            {
                documentPDF.setSezTitoloDiagnosi(_titolo);
            }
            else
            {
                documentPDF.setSezTitolo(_titolo);
            }

            documentPDF.setSezHeader(_testointroduttivo);
            // Section title, introductory text and header spacing are set before the chart, which
            // is anchored at getLastPos.
            documentPDF.setHeaderSpace(10);

            GraficoS96 graficoS96 = new GraficoS96();
            graficoS96.Datasource = tbGrafici;

            // The chart is offset 50 from the left margin. Every overlay below re-reads getLastPos
            // after this call and adds graficoS96.Height to reach the chart's bottom edge.
            documentPDF.InsertGraficoS96(graficoS96.ToPage(), documentPDF.getMargineLeft() + 50f, documentPDF.getLastPos());

            //  SE PORTAFOGLIO NON PASSIVO --> INSERISCO QUESTA PARTE DEL GRAFICO
            if (tbGrafici.Rows[0]["Profilo"].ToString() == "A" && rischioMercatoMax > 0 && rischiocreditomax > 0)
            {
                // Reached only for profile "A" with both maximums above 0, so "N.A." (-1) or 0
                // draws no markers. The market marker rises 7 per level: with rischioMercatoMax 3
                // the offset is 259 - 7*3 - 6 = 232 below getLastPos.
                float Y = 259;
                float piccoloQuadrato = 7;
                float altezzaQuadrato = 6;
                float scritteRisMercato = Y - piccoloQuadrato * (float)rischioMercatoMax - altezzaQuadrato;

                //      QUADRATO
                RgbColor colore = new RgbColor(234, 234, 234);
                Rectangle rectangle = new Rectangle(documentPDF.getMargineLeft() + 55, documentPDF.getLastPos() + scritteRisMercato, 20, 20, colore, colore);
                // Rotating the 20x20 square by 45 degrees turns it into a diamond pointer next to
                // the chart.
                rectangle.Angle = 45;

                actualpage.Elements.Add(rectangle);

                // The label box to the left gets a height of Width * 1.414, about 28.3, which
                // roughly matches the rotated square's diagonal so both shapes share one band.
                Rectangle rightEdge = new Rectangle(documentPDF.getMargineLeft(), documentPDF.getLastPos() + scritteRisMercato, 55, rectangle.Width * 1.414f, colore, colore);
                actualpage.Elements.Add(rightEdge);
                // Two 7-point lines sit 4 and 14 below the band's top, both inside the 28.3
                // height.
                actualpage.Elements.Add(new Label("Rischio Mercato", documentPDF.getMargineLeft() + 2, documentPDF.getLastPos() + scritteRisMercato + 4, 80, rectangle.Width * 1.414f, Globals.OpenTypeFontVerdana, 7));
                actualpage.Elements.Add(new Label("(VaR) massimo", documentPDF.getMargineLeft() + 2, documentPDF.getLastPos() + scritteRisMercato + 14, 80, rectangle.Width * 1.414f, Globals.OpenTypeFontVerdana, 7));

                float posx = 0;

                if (dataThread.TipoReport.ToUpper() == "MONITORAGGIO")
                {
                    int y = 200;
                    // In Monitoraggio, white rectangles are laid under the axis captions. Their
                    // coordinates are fixed page values, not relative to getLastPos, so they
                    // depend on the page layout produced by addPage.
                    actualpage.Elements.Add(new Rectangle(138, y + 119, 160, 13, 0, new RgbColor(255, 255, 255)));
                    actualpage.Elements.Add(new Label("Rischio Mercato (VaR%)", 128, y + 120, 160, 12, Globals.OpenTypeFontVerdana, 9, TextAlign.Center, CmykColor.Black));

                    y = 200;
                    //              RISCHIO CREDITO
                    y = 427;
                    actualpage.Elements.Add(new Rectangle(480, y + 131, 400, 23, 0, new RgbColor(255, 255, 255)));
                    actualpage.Elements.Add(new Label("Rischio Credito", 470, y + 130, 100, 10, Globals.OpenTypeFontVerdana, 9, TextAlign.Center, CmykColor.Black));
                }
                else
                {
                    //                IMPOSTO COORDINATE PER LE SCRITTE ALL'INTERNO DEL CERCHIO "RISCHIO DI MERCATO (VAR%)"
                    int y = 185;
                    // Diagnosi uses the same captions 15 points higher, at y 305 and 542, with no
                    // white backing.
                    actualpage.Elements.Add(new Label("Rischio Mercato (VaR%)", 128, y + 120, 160, 13, Globals.OpenTypeFontVerdana, 9, TextAlign.Center, CmykColor.Black));

                    //                IMPOSTO COORDINATE PER LE SCRITTE ALL'INTERNO DEL CERCHIO "RISCHIO DI MERCATO (VAR%)"
                    y = 412;
                    actualpage.Elements.Add(new Label("Rischio Credito", 470, y + 130, 100, 10, Globals.OpenTypeFontVerdana, 9, TextAlign.Center, CmykColor.Black));
                }

                //     PARTE RIGUARDANTE RISCHIO CREDITO

                if (rischiocreditomax == 1)
                {
                    // Credit level 1, 2 or 3 maps to margin + 178, 277 or 375. Any other positive
                    // value leaves posx at 0, the page's left edge.
                    posx = documentPDF.getMargineLeft() + 178;
                }
                else if (rischiocreditomax == 2)
                {
                    posx = documentPDF.getMargineLeft() + 277;
                }
                else if (rischiocreditomax == 3)
                {
                    posx = documentPDF.getMargineLeft() + 375;
                }
                // linecut is the chart's bottom edge, where the credit marker box hangs.
                float linecut = documentPDF.getLastPos() + graficoS96.Height;
                // The 55x25 grey box holds the "Rischio Credito massimo" caption drawn at the end
                // of this block.
                Rectangle posteriore = new Rectangle(posx, linecut, 55, 25, new RgbColor(234, 234, 234), new RgbColor(234, 234, 234));
                actualpage.Elements.Add(posteriore);

                Rectangle anteriore = new Rectangle(posx + posteriore.Width / 2, linecut - 10, 29, 10, new RgbColor(234, 234, 234), new RgbColor(234, 234, 234));
                // This rectangle and bordereto are tilted in opposite directions. One starts at
                // the box's horizontal centre and one at its left edge, both reaching 10 above
                // linecut.
                anteriore.Angle = 19.3f;
                actualpage.Elements.Add(anteriore);

                Rectangle bordereto = new Rectangle(posx, linecut, 28.6f, 10, new RgbColor(234, 234, 234), new RgbColor(234, 234, 234));
                bordereto.Angle = 339.4f;

                actualpage.Elements.Add(bordereto);

                actualpage.Elements.Add(new Label("Rischio Credito", posx + 1, linecut + 4, 80, 12, Globals.OpenTypeFontVerdana, 7));
                actualpage.Elements.Add(new Label("massimo", posx + 12, linecut + 14, 80, 12, Globals.OpenTypeFontVerdana, 7));
            }


            // dt.table is filled by whichever branch matches. If the kind is neither exact string,
            // no table is drawn and altezzatabella stays 0, so the messages below sit 35 under the
            // chart.
            DatiTabella dt = new DatiTabella();
            float altezzatabella = 0;

            if (dataThread.TipoReport == "MONITORAGGIO")
            {
                dt.table = datiSezione.Tables["DatiTabellaMonitoraggio"];

                // The table starts 40 points below the chart's bottom edge.
                PDFGenerator.Presentation.Section.Tables.Tabella tabella = new PDFGenerator.Presentation.Section.Tables.Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos() + graficoS96.Height + 40);
                if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                {
                    tabella.HeaderFont = 8;
                }
                tabella.Header = true;
                tabella.Id = "TabellaPatrimonio";
                // Monitoraggio shows four columns, 512 wide in total; the first renders an image
                // together with the text.
                tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("DescrizionePatrimonio", "Patrimonio", 212, TipoAllineamento.SINISTRA, false, 8, false, TipoColonna.IMMAGINE_E_TESTO));
                tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("RischioCredito", "Rischio<BR>Credito", 100, TipoAllineamento.SINISTRA, false, 8, false));
                tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("RischioMercato", "Rischio Mercato<BR>(VaR%)", 100, TipoAllineamento.DESTRA, false, 8, false));
                tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("Copertura", "Copertura<BR>(%)", 100, TipoAllineamento.DESTRA, false, 8, false));
                // The note and marker positions below are read from dt and tabella after Draw has
                // run.
                tabella.Draw(dt, documentPDF, false);

                // A single diamond sits 18 below the table's top, beside the first data row.
                Rectangle rectangle = new Rectangle(documentPDF.getMargineLeft(), tabella.Y + 18, 7.0721354f, 7.0721354f, 0, new RgbColor(0, 0, 0));
                rectangle.Angle = 45;
                actualpage.Elements.Add(rectangle);

                if (!dataThread.profiloIsAct)
                {
                    // The expired-profile note goes one row per data row plus one for the header
                    // below dt's Y. For example, 3 rows of height 15 put it 60 lower.
                    actualpage.Elements.Add(new Label(Resource.Nota_S96_Scaduto, dt.getX(), dt.getY() + dt.GetRowDim() * (dt.table.Rows.Count + 1.0f), 500, 30, Globals.OpenTypeFontVerdana, 8, CmykColor.Red));
                }
                altezzatabella = tabella.AltezzaTabella;

            }
            else if (dataThread.TipoReport == "DIAGNOSI")
            {
                dt.table = datiSezione.Tables["DatiTabellaDiagnosi"];

                PDFGenerator.Presentation.Section.Tables.Tabella tabella = new PDFGenerator.Presentation.Section.Tables.Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos() + graficoS96.Height + 40);
                if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                {
                    tabella.HeaderFont = 8;
                }
                tabella.Header = true;

                float x_warningdivisaepeso = documentPDF.getMargineLeft() + 183.0f + 25.0f;
                float y_warningdivisaepeso = documentPDF.getLastPos() + graficoS96.Height + 40 - 10.0f;
                tabella.Id = "TabellaPatrimonio";
                // Diagnosi adds value columns for euros and percent. The widths total 512, the
                // same as the Monitoraggio table.
                tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("DescrizionePatrimonio", "Patrimonio", 120, TipoAllineamento.SINISTRA, false, 8, false, TipoColonna.IMMAGINE_E_TESTO));
                tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("Controvalore", "Controvalore*<br>(€)", 76, TipoAllineamento.DESTRA, false, 8, false, TipoColonna.TESTO));
                tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("Percentuale", "Controvalore*<br>(%)", 76, TipoAllineamento.DESTRA, false, 8, false, TipoColonna.TESTO));
                tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("RischioCredito", "Rischio<BR>Credito", 70, TipoAllineamento.DESTRA, false, 8, false));
                tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("RischioMercato", "Rischio Mercato<BR>(VaR%)", 100, TipoAllineamento.DESTRA, false, 8, false));
                tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("Copertura", "Copertura<BR>(%)", 70, TipoAllineamento.DESTRA, false, 8, false));

                tabella.Draw(dt, documentPDF, false);
                // The standard note uses the same row-count offset; the expired note in this
                // branch sits a further 20 below it.
                actualpage.Elements.Add(new Label(Resource.Nota_S96, dt.getX(), dt.getY() + dt.GetRowDim() * (dt.table.Rows.Count + 1.0f), 500, 30, Globals.OpenTypeFontVerdana, 8));

                if (!dataThread.profiloIsAct)
                {
                    actualpage.Elements.Add(new Label(Resource.Nota_S96_Scaduto, dt.getX(), dt.getY() + dt.GetRowDim() * (dt.table.Rows.Count + 1.0f) + 20, 500, 30, Globals.OpenTypeFontVerdana, 8, CmykColor.Red));
                }
                int i = 18;
                // h starts at one row height, so the first marker clears the header row. h grows
                // only when a description matches a case, so markers stack in the order of the
                // matched rows.
                float h = dt.GetRowDim();
                float y = tabella.Y;
                foreach (DataRow dr in dt.table.Rows)
                {
                    // Matching is done on the lowercased, trimmed description against the
                    // lowercase case labels.
                    string str = dr["DescrizionePatrimonio"].ToString().ToLower().Trim();
                    if (str == "PATRIMONIO GALVONEX INVEST")
                    {
                        str = "PATRIMONIO ELTARA";
                    }
                    switch (str)
                    {
                        case "patrimonio banca eltara":
                        case "patrimonio eltara":
                        case "patrimonio galvonex invest":
                        case "patrimonio san paolo invest":
                        case "patrimonio attuale":
                            {
                                // A diamond of about 7 points marks these rows, 5 above the row's
                                // offset.
                                Rectangle rectangle2 = new Rectangle(documentPDF.getMargineLeft(), (y - 5) + h, 7.0721354f, 7.0721354f, 0, new RgbColor(0, 0, 0));
                                rectangle2.Angle = 45;
                                actualpage.Elements.Add(rectangle2);
                                h += dt.GetRowDim();
                                break;
                            }
                        case "patrimonio complessivo":
                            {
                                // An 8x8 square shifted 4 left and 4 up marks the overall total.
                                Rectangle r1 = new Rectangle(documentPDF.getMargineLeft() - 4, (y - 4) + h, 8, 8, 0, new RgbColor(0, 0, 0));
                                actualpage.Elements.Add(r1);
                                h += dt.GetRowDim();
                                break;
                            }
                        case "patrimonio altri istituti":
                        case "patrimonio prospettico":
                            {
                                Rectangle r1 = new Rectangle(documentPDF.getMargineLeft() - 5, (y - 5) + h, 10, 10, 0, new RgbColor(0, 0, 0));
                                // A corner radius of half the 10-point side turns the square into
                                // a circle, shifted 5 so it is centred on the same point.
                                r1.CornerRadius = 5;
                                actualpage.Elements.Add(r1);
                                h += dt.GetRowDim();
                                break;
                            }

                    }
                    i += 27;
                }

                // The table height feeds the message position below.
                altezzatabella = tabella.AltezzaTabella;
            }

            float posx_rettangolo = documentPDF.getMargineLeft();
            // The messages go 35 below chart plus table. For example, lastPos 100, chart 300 and
            // table 120 give 555.
            float posy_rettangolo = (documentPDF.getLastPos() + graficoS96.Height + altezzatabella + 35);

            //      MESSAGGIO COERENZA PATRIMONIO
            // Devo stampare il messaggio solo se il profilo è ativo
            if (dataThread.TipoReport.ToUpper() == "MONITORAGGIO" && dataThread.profiloIsAct && rischioMercatoMax > 0 && rischiocreditomax > 0)
            {
                // The two configuration values are used as manifest resource names for the OK and
                // NO icons in this assembly.
                string checkOK = WebConfigParameter.getParameter("FlagOK_RIDOTTA");
                string checkNO = WebConfigParameter.getParameter("FlagNO_RIDOTTA");

                Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                System.IO.Stream streamOK = assembly.GetManifestResourceStream(checkOK);
                System.IO.Stream streamNO = assembly.GetManifestResourceStream(checkNO);

                // Only the first indicator entry is consulted. A false market flag shows the NO
                // icon, scaled to 0.15, with the non-coherent text 25 points to its right.
                if (datiSezione.Indicatori[0].RischioMercato == false)
                {
                    actualpage.Elements.Add(new Image(streamNO, documentPDF.getMargineLeft(), posy_rettangolo, 0.15f));
                    actualpage.Elements.Add(new Label("Il livello di Rischio Mercato dei Suoi Investimenti è, oggi, NON coerente con il Suo profilo finanziario.", documentPDF.getMargineLeft() + 25, posy_rettangolo, 512, 12, Globals.OpenTypeFontVerdana, 7));
                }
                else
                {
                    actualpage.Elements.Add(new Image(streamOK, documentPDF.getMargineLeft(), posy_rettangolo, 0.15f));
                    actualpage.Elements.Add(new Label("Il livello di Rischio Mercato dei Suoi Investimenti è, oggi, coerente con il Suo profilo finanziario.", documentPDF.getMargineLeft() + 25, posy_rettangolo, 512, 12, Globals.OpenTypeFontVerdana, 7));
                }

                // Each following line sits 20 points lower, so the credit line lands at 575 in the
                // example above.
                posy_rettangolo = posy_rettangolo + 20;

                // The credit line opens fresh resource streams rather than reusing the two
                // obtained above.
                if (datiSezione.Indicatori[0].RischioCredito == false)
                {
                    actualpage.Elements.Add(new Image(assembly.GetManifestResourceStream(checkNO), posx_rettangolo, posy_rettangolo, 0.15f));
                    actualpage.Elements.Add(new Label("Il livello di Rischio Credito dei Suoi Investimenti è, oggi, NON coerente con il Suo profilo finanziario.", documentPDF.getMargineLeft() + 25, posy_rettangolo, 512, 12, Globals.OpenTypeFontVerdana, 7));
                }
                else
                {
                    actualpage.Elements.Add(new Image(assembly.GetManifestResourceStream(checkOK), posx_rettangolo, posy_rettangolo, 0.15f));
                    actualpage.Elements.Add(new Label("Il livello di Rischio Credito dei Suoi Investimenti è, oggi, coerente con il Suo profilo finanziario.", documentPDF.getMargineLeft() + 25, posy_rettangolo, 512, 12, Globals.OpenTypeFontVerdana, 7));
                }

                posy_rettangolo = posy_rettangolo + 20;
                // The complexity line has no icon, starts at the margin and is 24 high, leaving
                // room for two lines of 7-point text.
                if (datiSezione.Indicatori[0].Complessita == true)
                {
                    actualpage.Elements.Add(new Label("Tutti gli strumenti finanziari nel Suo portafoglio risultano avere una complessità coerente con il Suo livello di esperienza e conoscenza risultante dal questionario di profilatura.", documentPDF.getMargineLeft(), posy_rettangolo, 512, 24, Globals.OpenTypeFontVerdana, 7));
                }
                else
                {
                    actualpage.Elements.Add(new Label("Alcuni strumenti finanziari nel suo portafoglio risultano avere una complessità elevata rispetto al Suo livello di esperienza e conoscenza risultante dal questionario di profilatura.", documentPDF.getMargineLeft(), posy_rettangolo, 512, 24, Globals.OpenTypeFontVerdana, 7));
                }

            }

            // The last position is set to a fixed 600 for whatever follows, whatever height this
            // section actually used.
            documentPDF.setLastPos(600);
        }
    }
}
