/*
 * Writes the credit-risk section: a pie chart built from ChartData on the right and four stacked
 * tables on the left (RischioCredito, PatrimonioCoperto, PatrimonioNonCoperto,
 * RischioCreditoTotal). The tables are placed by inserting each DatiTabella directly and working
 * out the next Y by hand from row height times row count. Below the chart area an optional
 * footnote lists the negative balances and pending movements that the value excludes. The method
 * ends by passing the chart height to setLastPos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.BusinessLayer;
using ceTe.DynamicPDF;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.BusinessLayer.DataSection;
using ceTe.DynamicPDF.ReportWriter.Data;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Classe che crea le sezione 1.3.10
    /// </summary>
    public class S140 : STorta
    {
        /// <summary>
        /// Crea la sezione 1.3.10 con il rischio di credito
        /// </summary>
        /// <param name="dataThread">parametro di tipo DataThread contenente i dati da visualizzare</param>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF documentPDF = (DocumentPDF)dataThread.DocumentPDF;
            DataSetS140 ps138 = ((DataSetS140)dataThread.Data.DatiSezione);

            documentPDF.setSezTitolo(dataThread.SezioneReport.Titolo.Replace("/$Banca$/", dataThread.NomeRete));
            documentPDF.setChapterHeader(dataThread.SezioneReport.TestoIntroduttivo.Replace("/$Banca$/", dataThread.NomeRete), 0, 520, 8);

            float margineLeft = documentPDF.getMargineLeft();
            float startYPos = documentPDF.getLastPos();
            // The three table columns total 135 + 95 + 65 = 295, which leaves room for the
            // 150-wide chart placed at x 360.
            int fontsize = 8, dimriga = 18, dimprimacol = 135, dimseconcol = 95, dimterzcol = 65 , dimtorta = 150;
            // fixedStartYPos marks the bottom of the chart box (start + 150) and serves as the
            // reference for the footnote below the tables.
            float fixedStartYPos = startYPos + dimtorta;

            // The chart is placed 10 units above the top of the first table.
            float yPosChart = startYPos - 10;
            DatiGrafico dati = new DatiGrafico();
            dati.dataTab = ps138.ChartData;
            dati.setHeight(dimtorta);
            dati.setWidth(dimtorta);

            Torta l_torta = new Torta();
            documentPDF.InsertGrafico(l_torta.getGrafico(dati, null), 360, yPosChart);
                       
            // Only the first table gets a header; setIsRet and setIsLinee are also applied to the
            // third one.
            datitab.setIsRet();
            datitab.setIsLinee(1);
            datitab.setHeader();
            datitab.setHeaderFont(fontsize);
            datitab.setHeaderDim(dimriga);
            datitab.SetRowDim(dimriga);
            datitab.setCell(dimprimacol, TextAlign.Left, Globals.OpenTypeFontVerdana, false, fontsize);
            datitab.setCell(dimseconcol, TextAlign.Right, Globals.OpenTypeFontVerdana, false, fontsize);
            datitab.setCell(dimterzcol, TextAlign.Right, Globals.OpenTypeFontVerdana, false, fontsize);
            datitab.setY(startYPos);
            datitab.setX(margineLeft);
            datitab.setCellSpace(0);
            datitab.table = ps138.RischioCredito;

            Tabella tabella = new Tabella();

            documentPDF.InsertTable(tabella.getTabella(datitab));
            // The +1 accounts for the header row: with 3 data rows and dimriga 18 the next table
            // starts 18 × 4 = 72 units lower.
            startYPos += datitab.GetRowDim() * (datitab.getNumRow() + 1);

            datitab = new DatiTabella();
            datitab.table = ps138.PatrimonioCoperto;
            datitab.setY(startYPos);
            datitab.setX(margineLeft);
            datitab.setHeaderDim(dimriga);
            datitab.SetRowDim(dimriga);
            // The covered-assets and total tables use the bold Verdana font with the bold flag
            // set; the other two use regular Verdana.
            datitab.setCell(dimprimacol, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true, fontsize);
            datitab.setCell(dimseconcol, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, fontsize);
            datitab.setCell(dimterzcol, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, fontsize);
            datitab.setCellSpace(0);

            Tabella tabella2 = new Tabella();

            documentPDF.InsertTable(tabella2.getTabella(datitab));
            // No header here, so the advance is just rows × 18.
            startYPos += datitab.GetRowDim() * (datitab.getNumRow());

            datitab = new DatiTabella();
            datitab.table = ps138.PatrimonioNonCoperto;
            datitab.setIsRet();
            datitab.setIsLinee(1);
            datitab.setY(startYPos);
            datitab.setX(margineLeft);
            datitab.setHeaderDim(dimriga);
            datitab.SetRowDim(dimriga);
            datitab.setCell(dimprimacol, TextAlign.Left, Globals.OpenTypeFontVerdana, false, fontsize);
            datitab.setCell(dimseconcol, TextAlign.Right, Globals.OpenTypeFontVerdana, false, fontsize);
            datitab.setCell(dimterzcol, TextAlign.Right, Globals.OpenTypeFontVerdana, false, fontsize);
            datitab.setCellSpace(0);

            Tabella tabella3 = new Tabella();

            documentPDF.InsertTable(tabella3.getTabella(datitab));
            startYPos += datitab.GetRowDim() * (datitab.getNumRow());

            datitab = new DatiTabella();
            datitab.table = ps138.RischioCreditoTotal;
            datitab.setY(startYPos);
            datitab.setX(margineLeft);
            datitab.setHeaderDim(dimriga);
            datitab.SetRowDim(dimriga);
            datitab.setCell(dimprimacol, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true, fontsize);
            datitab.setCell(dimseconcol, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true , fontsize);
            datitab.setCell(dimterzcol, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, fontsize);
            datitab.setCellSpace(0);

            Tabella tabella4 = new Tabella();

            documentPDF.InsertTable(tabella4.getTabella(datitab));

            // The footnote Y is reset from the chart bottom, not from the running table position;
            // e.g. a start of 200 gives 200 + 150 − 15 = 335.
            startYPos = fixedStartYPos - 15;

            // Negative balances are fetched only for periodic reports; otherwise they count as 0
            // and add no text.
            decimal liquiditaValoreCC = dataThread.Periodico ? dataThread.GetSelfNegativeValue("XY") : 0;
            decimal liquiditaValoreFondi = dataThread.Periodico ? dataThread.GetSelfNegativeValue("FO") : 0;
            decimal liquiditaValoreCCorrente = dataThread.Periodico ? dataThread.TotalNegativeCurrentAccountValue : 0;
            // Pending investment and divestment amounts are summed, and a nonzero sum adds the
            // "investimenti in corso" phrase.
            decimal movimentiInCorso = dataThread.PartiteViaggiantiDisinvestimento + dataThread.PartiteViaggiantiInvestimento;

            List<string> stringhe = new List<string>();
            string liquidita = string.Empty;

            if ((liquiditaValoreCCorrente != 0) || (liquiditaValoreFondi != 0) || (liquiditaValoreCC != 0) || (movimentiInCorso != 0))
                {
                    liquidita = "(*) Il controvalore esclude ";

                    if (liquiditaValoreCCorrente < 0)
                    {
                        // The "N" format prints the amount in the current culture with group
                        // separators and two decimals.
                        stringhe.Add(string.Format("il saldo negativo del conto corrente ({0} €)", liquiditaValoreCCorrente.ToString("N")));
                    }
                    if (liquiditaValoreFondi < 0)
                    {
                        stringhe.Add(string.Format("il saldo negativo della liquidità sottostante \"IL MF - Liquidita\" ({0} €)", liquiditaValoreFondi.ToString("N")));
                    }
                    if (liquiditaValoreCC < 0)
                    {
                        stringhe.Add(string.Format("il saldo negativo della liquidità sottostante le linee \"GP Eligo\" ({0} €)", liquiditaValoreCC.ToString("N")));
                    }
                    if (movimentiInCorso != 0)
                    {
                        stringhe.Add(string.Format("gli investimenti in corso."));
                    }
                }
            int count = 0;

            // Phrases are joined in Italian list style: with three items the result is "a, b e c",
            // with two it is "a e b".
            if (stringhe.Count > 1)
            {
                foreach (string s in stringhe)
                {
                    if (count == 0)
                        liquidita += s;

                    if (count > 0 && count < stringhe.Count - 1)
                        liquidita = liquidita + ", " + s;

                    if (count == stringhe.Count - 1)
                        liquidita = liquidita + " e " + s;

                    count++;
                }
            }
            else
                liquidita += stringhe.FirstOrDefault();
                       
            // The footnote is a 512 × 30 label in Verdana size 7 at the left margin, added only
            // when some text was built.
            if (!liquidita.Equals(""))
                documentPDF.getCurrentPage().Elements.Add(new Label(liquidita, margineLeft, startYPos, 512, 30,
                    Globals.OpenTypeFontVerdana, 7));
            
            // The value passed to setLastPos is the pie height (150), not the height of the
            // stacked tables.
            documentPDF.setLastPos(dimtorta);
        }
    }
}
