/*
 * Draws the risk-chart section of a PDF report onto the document's current page, using the
 * DatiGrafico table of the thread's section data. writeSezione first picks the source rows: all of
 * them for a DIAGNOSI report, otherwise only those with ordine 1. It then reads the market and
 * credit risk limits from the first row and writes the section title and intro header. Next it
 * places a GraficoS169 chart built from those rows. Only for profile A with both limits positive
 * does it add grey pointer boxes marking the limits, plus a legend and axis captions. The shared
 * DocumentPDF last position drives the vertical coordinates, so header, chart and overlays must
 * follow this order, and the method ends by setting that position for what follows.
 */
using System;
using System.Linq;
using System.Data;

using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Charts;

namespace PDFGenerator.Presentation.Section
{
    public class S169 : ISezione
    {
        #region Property
        private TipoReport _tipologiareport;
        /// <summary>
        /// Shown as the section title through setSezTitoloDiagnosi; stays empty unless the caller
        /// sets Titolo.
        /// </summary>
        private string _titolo = string.Empty;
        /// <summary>
        /// Intro text for the chapter header; any "$/Banca/$" placeholder in it is replaced by the
        /// thread's NomeRete before drawing.
        /// </summary>
        private string _testointroduttivo = string.Empty;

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


        /// <summary>
        /// writeSezione reads the report type from dataThread.TipoReport, not from this property.
        /// </summary>
        public TipoReport TipologiaReport
        {
            get { return _tipologiareport; }
            set { _tipologiareport = value; }
        }
        #endregion

        public S169()
        {
        }

        /// <summary>
        /// Expects dataThread.Data.DatiSezione to be a DataSetS96 whose DatiGrafico table yields at
        /// least one row; values come from row 0 of the chosen rows, while the row count only tunes
        /// vertical offsets.
        /// </summary>
        public void writeSezione(PDFGenerator.BusinessLayer.DataThread dataThread)
        {
            // Inizializzo le variabili generali
            DocumentPDF doc = dataThread.DocumentPDF;
            // The cast throws InvalidCastException if the section data is of another type.
            DataSetS96 DS = (DataSetS96)dataThread.Data.DatiSezione;

            // Prendo la sola riga necessaria
            DataTable dtSource;
            // The comparison ignores case, so "diagnosi" also keeps the whole table; for other
            // types CopyToDataTable throws when no row has ordine 1.
            if (dataThread.TipoReport.ToUpper().Equals("DIAGNOSI"))
                dtSource = DS.Tables["DatiGrafico"];
            else
                dtSource = (from d in DS.Tables["DatiGrafico"].AsEnumerable()
                            where d.Field<int>("ordine") == 1
                            select d).CopyToDataTable();

            // Parametri Area
            int rischioCredito = 0;
            // Each limit follows the same rule. When the text column is not null, "N.A." in any
            // case gives -1 and any other text leaves 0. Only a null text column makes the numeric
            // column be read. For example, ClasseRischioCreditoStr = "n.a." gives -1 whatever
            // ClasseRischioCredito holds.
            if (dtSource.Rows[0]["ClasseRischioCreditoStr"] != DBNull.Value)
            {
                if (dtSource.Rows[0]["ClasseRischioCreditoStr"].ToString().ToUpper() == "N.A.")
                    rischioCredito = -1;
            }
            else
            {
                rischioCredito = Convert.ToInt32(dtSource.Rows[0]["ClasseRischioCredito"]);
            }

            Double rischioMercato = 0;
            if (dtSource.Rows[0]["RischioMercatoStr"] != DBNull.Value)
            {
                if (dtSource.Rows[0]["RischioMercatoStr"].ToString().ToUpper() == "N.A.")
                    rischioMercato = -1;
            }
            else
            {
                rischioMercato = Convert.ToInt32(dtSource.Rows[0]["RischioMercato"]);
            }
                
            // For a professional client in risk area 5 this value is then forced to 50, replacing
            // even -1 or 0, so such clients pass this limit's positive check that enables the
            // scales.
            decimal RischioMercatoMax = 0;
            if (dtSource.Rows[0]["RischioMercatoMaxStr"] != DBNull.Value)
            {
                if (dtSource.Rows[0]["RischioMercatoMaxStr"].ToString().ToUpper() == "N.A.")
                    RischioMercatoMax = -1;
            }
            else
            {
                RischioMercatoMax = Convert.ToDecimal(dtSource.Rows[0]["RischioMercatoMax"]);
            }

            // Visualizzazione 50% per clienti Professionali in area di rischio 5
            if (dataThread.IsProffesionalClient && dataThread.RiskArea == 5)
                RischioMercatoMax = 50.00m;


            // Values 1, 2 and 3 select the horizontal slot of the credit pointer further down.
            int RischioCreditoMax = 0;
            if (dtSource.Rows[0]["RischioCreditoMaxStr"] != DBNull.Value)
            {
                if (dtSource.Rows[0]["RischioCreditoMaxStr"].ToString().ToUpper() == "N.A.")
                    RischioCreditoMax = -1;
            }
            else
            {
                RischioCreditoMax = Convert.ToInt32(dtSource.Rows[0]["RischioCreditoMax"]);
            }


            Rectangle rettangoli;
            float size = 5;                                     // Dimensione scritte nei rettangoli

            // All overlay shapes are added straight to this page at absolute coordinates, rather
            // than through DocumentPDF.
            ImportedPage paginaTemp = doc.getCurrentPage();
            float modificaPosizione = 20;

            doc.setSezTitoloDiagnosi(_titolo);
            // The header is drawn 20 points off the last position, 520 wide with size 8.
            doc.setChapterHeader(_testointroduttivo.Replace("$/Banca/$", dataThread.NomeRete), 0, Convert.ToInt32(doc.getLastPos() - modificaPosizione), 520, 8);
            // A single row moves the last position by -60, two or more rows by -50, before the
            // chart is placed there.
            if (dtSource.Rows.Count < 2)
                doc.setLastPos(-60f);
            else
                doc.setLastPos(-50f);

            // Grafici 
            GraficoS169 grafico169 = new GraficoS169();
            grafico169.Datasource = dtSource;
            // The chart is offset 60 points right of the left margin; its Height is used later to
            // put the credit pointer just below it.
            doc.InsertGraficoS169(grafico169.ToPage(dataThread), doc.getMargineLeft() + 60, doc.getLastPos());

            // Le scale di rischio si visualizzano solo per il profilo A
            if (
                (dtSource.Rows[0]["Profilo"].ToString() == "A") &&
                (RischioMercatoMax > 0) &&
                (RischioCreditoMax > 0))
            {
                //Parametri modifica posizionamento per risolvere la sovrapposizione fra testo e grafico
                float gapMercatoY = 15;
                // The vertical gap of the market pointer depends on which SoglieVar threshold the
                // limit equals. The checks are not exclusive, so if two thresholds are equal the
                // later one wins, and a limit matching none keeps 15. For example, a limit equal
                // to sVar3 puts the box 81 points from the last position.
                if (RischioMercatoMax == Decimal.Parse(SoglieVar.sVar1))
                    gapMercatoY = 113;
                if (RischioMercatoMax == Decimal.Parse(SoglieVar.sVar2))
                    gapMercatoY = 102;
                if (RischioMercatoMax == Decimal.Parse(SoglieVar.sVar3))
                    gapMercatoY = 81;
                if (RischioMercatoMax == Decimal.Parse(SoglieVar.sVar4))
                    gapMercatoY = 61;

                // Calcolo valori per la scala del rischio di mercato
                float xDiRischioMercato = doc.getLastPos() + gapMercatoY;
                float xDiRischioMercatoR = doc.getMargineLeft();
                float xDiRischioMercatoW = 20;

                // Rischio Mercato max
                rettangoli = new Rectangle(xDiRischioMercatoR + 8, xDiRischioMercato, 20 * 2, xDiRischioMercatoW, new RgbColor(234, 234, 234), new RgbColor(234, 234, 234));
                // The 40×20 box gets a pointed end from a square of side 20/1.414 ≈ 14.1 turned 44
                // degrees, whose diagonal is about the box height of 20; the label heights reuse
                // Width × 1.414 to get back to 20.
                Rectangle rettangoli2 = new Rectangle(xDiRischioMercatoR + 49, xDiRischioMercato, xDiRischioMercatoW / 1.414f, xDiRischioMercatoW / 1.414f, new RgbColor(234, 234, 234), new RgbColor(234, 234, 234));
                rettangoli2.Angle = 44;
                paginaTemp.Elements.Add(rettangoli);
                paginaTemp.Elements.Add(rettangoli2);
                paginaTemp.Elements.Add(new Label("Rischio Mercato", xDiRischioMercatoR + 9, xDiRischioMercato + 1, 80, rettangoli2.Width * 1.414f, Globals.OpenTypeFontVerdana, size));
                paginaTemp.Elements.Add(new Label("(VaR) massimo", xDiRischioMercatoR + 9, xDiRischioMercato + 7, 80, rettangoli2.Width * 1.414f, Globals.OpenTypeFontVerdana, size));
                paginaTemp.Elements.Add(new Label("(" + RischioMercatoMax.ToString() + "%)", xDiRischioMercatoR + 12, xDiRischioMercato + 14, 80, rettangoli2.Width * 1.414f, Globals.OpenTypeFontVerdana, size));
                // The legend and axis captions are placed from this saved position, not from the
                // pointer positions.
                float posIniziale = doc.getLastPos();

                // Legenda dell'area di adeguatezza
                paginaTemp.Elements.Add(new Rectangle(437, posIniziale + 100, 10, 4, CmykColor.Black, new RgbColor(234, 234, 234), 0.3f));
                // The grey swatch just above is the key for this label, and the white swatch 13
                // points lower is the key for the next one.
                paginaTemp.Elements.Add(new Label("Area di non adeguatezza", 450, posIniziale + 100, 160, 10, Globals.OpenTypeFontVerdana, size, ceTe.DynamicPDF.TextAlign.Center, CmykColor.Black));
                paginaTemp.Elements.Add(new Rectangle(437, (posIniziale + 100) + 13, 10, 4, CmykColor.Black, CmykColor.White, 0.3f));
                paginaTemp.Elements.Add(new Label("Area di adeguatezza", 450, (posIniziale + 100) + 13, 160, 10, Globals.OpenTypeFontVerdana, size, ceTe.DynamicPDF.TextAlign.Center, CmykColor.Black));

                float x_Rischio = 0;
                // Slot x positions are margin + 151, + 223 and + 297 for classes 1, 2 and 3; any
                // other limit leaves x_Rischio at 0, the page's left edge.
                if (RischioCreditoMax == 1)
                    x_Rischio = doc.getMargineLeft() + 178 - 27;
                else if (RischioCreditoMax == 2)
                    x_Rischio = doc.getMargineLeft() + 250 - 27;
                else if (RischioCreditoMax == 3)
                    x_Rischio = doc.getMargineLeft() + 324 - 27;

                // Calcolo valori per la scala del rischio di credito
                float xDiRischioCredito = doc.getLastPos() + grafico169.Height + 5;
                // The 55×15 box sits 5 points under the chart's bottom edge, computed from the
                // last position plus the chart height.
                rettangoli = new Rectangle(x_Rischio, xDiRischioCredito, 55, 15, new RgbColor(234, 234, 234), new RgbColor(234, 234, 234));
                paginaTemp.Elements.Add(rettangoli);

                // Two thin grey bars, turned 19.3 and 339.4 degrees, start from the box's middle
                // and left edge near its top edge.
                Rectangle rettangoli3 = new Rectangle(x_Rischio + rettangoli.Width / 2, xDiRischioCredito - 10, 29, 10, new RgbColor(234, 234, 234), new RgbColor(234, 234, 234));
                rettangoli3.Angle = 19.3f;
                paginaTemp.Elements.Add(rettangoli3);

                Rectangle rettangoli2b = new Rectangle(x_Rischio, xDiRischioCredito, 28.6f, 10, new RgbColor(234, 234, 234), new RgbColor(234, 234, 234));
                rettangoli2b.Angle = 339.4f;
                paginaTemp.Elements.Add(rettangoli2b);

                paginaTemp.Elements.Add(new Label("Rischio Credito", x_Rischio + 8, xDiRischioCredito - 4, 80, 12, Globals.OpenTypeFontVerdana, size));
                paginaTemp.Elements.Add(new Label("massimo", x_Rischio + 15, xDiRischioCredito - 4 + 6, 80, 12, Globals.OpenTypeFontVerdana, size));
                // The class number is turned into its display name by
                // UtilityBusinessLayer.GetRiskCreditClassName.
                paginaTemp.Elements.Add(new Label("(" + UtilityBusinessLayer.GetRiskCreditClassName(RischioCreditoMax.ToString()) + ")", x_Rischio + 13, xDiRischioCredito - 4 + 12, 80, 12, Globals.OpenTypeFontVerdana, size));

                // Axis captions: market risk at the left margin 7 points below the saved position,
                // credit risk at x 410 and 135 points below it.
                paginaTemp.Elements.Add(new Label("Rischio Mercato (VaR%)", doc.getMargineLeft(), posIniziale + 7, 120, 12, Globals.OpenTypeFontVerdana, size, ceTe.DynamicPDF.TextAlign.Center, CmykColor.Black));
                paginaTemp.Elements.Add(new Label("Rischio Credito", 410, posIniziale + 135, 100, 8, Globals.OpenTypeFontVerdana, size, ceTe.DynamicPDF.TextAlign.Center, CmykColor.Black));
            }

            // Sets the last position for the next section, 160 for one row and 155 for more,
            // whether or not the scales were drawn.
            if (dtSource.Rows.Count < 2)
                doc.setLastPos(160);
            else
                doc.setLastPos(155);
        }
    }
}
