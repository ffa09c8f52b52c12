/*
 * Builds one section of the report: a three-column asset table, a bar chart beside it, a bold
 * totals table under it, a value scale under the chart and an optional footnote. The first two
 * rows of the chart data set up the first two table rows. For each, the two countervalues decide
 * whether a two-entry legend is drawn or the table row is relabelled and given the chart's colours
 * through setColori. Every element is placed relative to pdf.getLastPos(), so the page-break check
 * and the title come before anything is drawn. The section ends at the larger of the
 * tables-plus-note height and the 120-point chart height.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.Presentation.Section.Tables;
namespace PDFGenerator.Presentation.Section
{
	///<summary>Section 152 manage the patrimony section of the Report: table, bar chart and notes</summary>
	public class S152 : ISezione
	{
		public S152()
		{
		}
		#region ISezione Members

		/// <summary>
		/// Method to write the section of the report
		/// </summary>
		/// <param name="dataThread">Class with the data needed to write the section</param>
		public void writeSezione(global::PDFGenerator.BusinessLayer.DataThread dataThread)
		{
			DocumentPDF pdf = dataThread.DocumentPDF;

			Tables.DatiTabella tabDatiTabellaPatrimonio = new Tables.DatiTabella();
            DataSet dati = dataThread.Data.DatiSezione;
            // heigth is the chart height. It also serves as the minimum vertical space for the
            // section: it is used in the page-break check and as the floor for the final
            // setLastPos.
            int heigth = 120;    

			tabDatiTabellaPatrimonio.table = dati.Tables["DatiPatrimonio"];
			tabDatiTabellaPatrimonio.setIsRet();
			// espongo le linee presenti
			tabDatiTabellaPatrimonio.setIsLinee(1);
            tabDatiTabellaPatrimonio.setHeader();

            // The widths 175, 90 and 40 are repeated for the totals table so that its columns line
            // up with these.
            tabDatiTabellaPatrimonio.setCell(175, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 9);
			tabDatiTabellaPatrimonio.setCell(90 , TextAlign.Right, Globals.OpenTypeFontVerdana, false, 9);
			tabDatiTabellaPatrimonio.setCell(40 , TextAlign.Right, Globals.OpenTypeFontVerdana, false, 9);
			// A new page is started when checkMargin is true for either the table's estimated
			// height (row height times row count) or the chart height.
			if (pdf.checkMargin(tabDatiTabellaPatrimonio.GetRowDim() * tabDatiTabellaPatrimonio.getNumRow()) ||
                pdf.checkMargin(heigth))
                pdf.addPage();
			// The title is written after the possible page break, so it lands on the page that
			// holds the section.
			pdf.setSezTitolo(dataThread.SezioneReport.Titolo);

			// The legend boxes, scale band and scale labels are all added to this page object, the
			// same page the chart is inserted on.
			ceTe.DynamicPDF.Merger.ImportedPage importedPage = pdf.getCurrentPage();

            Charts.DatiGrafico datiGrafico = new Charts.DatiGrafico();
            datiGrafico.dataTab = dati.Tables["DatiGrafico"];
            // DatiGrafico must have at least two rows, or the Rows indexer throws. Row 0 drives
            // table row 0 and row 1 drives table row 1.
            DataRow rigaFinanziario = datiGrafico.dataTab.Rows[0];
            DataRow rigaImmobiliare = datiGrafico.dataTab.Rows[1];

            string nomeRete;
            // nomeRete is used only as the text of the first legend entry. It depends on Rete
            // being exactly "F".
            if (dataThread.Rete == "F")
                nomeRete = "Eltara";
            else
                nomeRete = "Galvonex Invest";

            // patrimonio finanziario: legenda se presenti entrambi i controvalori, altrimenti descrizione e colori nella tabella
            if ((decimal)rigaFinanziario["Controvalore2"] != 0 && (decimal)rigaFinanziario["Controvalore1"] != 0)
            {
                // Both countervalues are nonzero, so the row keeps its label and a two-entry
                // legend is drawn 18 points below the last position. The first box is at left
                // margin + 72 with its text at + 85, the second box at + 139 with its text at +
                // 151.
                addVoceLegenda(importedPage, pdf.getMargineLeft() + 62 + 10, pdf.getLastPos() + 18, pdf.getMargineLeft() + 75 + 10, pdf.getLastPos() + 20, new RgbColor(228, 232, 106), nomeRete);
                addVoceLegenda(importedPage, pdf.getMargineLeft() + 139, pdf.getLastPos() + 18, pdf.getMargineLeft() + 151, pdf.getLastPos() + 20, new RgbColor(128, 0, 255), "altri istituti");
            }
            else if ((decimal)rigaFinanziario["Controvalore1"] == 0 && (decimal)rigaFinanziario["Controvalore2"] != 0)
            {
                // Only Controvalore2 is nonzero: no legend is drawn, and the row takes the chart
                // colours from the Red1, Green1 and Blue1 columns.
                tabDatiTabellaPatrimonio.table.Rows[0]["Patrimonio"] = "Finanziario altri Istituti";
                setColori(tabDatiTabellaPatrimonio.table.Rows[0], rigaFinanziario, "1");
            }
            else if ((decimal)rigaFinanziario["Controvalore2"] == 0 && (decimal)rigaFinanziario["Controvalore1"] == 0)
            {
                // Both values are zero: only the label changes, and the row keeps whatever Red,
                // Green and Blue it already holds.
                tabDatiTabellaPatrimonio.table.Rows[0]["Patrimonio"] = "Finanziario";
            }
            else
            {
                // Only Controvalore1 is nonzero: the label depends on Rete, and the colours come
                // from the unsuffixed Red, Green and Blue columns.
                if (dataThread.Rete == "F")
                    tabDatiTabellaPatrimonio.table.Rows[0]["Patrimonio"] = "Finanziario Eltara";
                else
                    tabDatiTabellaPatrimonio.table.Rows[0]["Patrimonio"] = "Finanziario Galvonex Invest";
                setColori(tabDatiTabellaPatrimonio.table.Rows[0], rigaFinanziario, "");
            }

            // patrimonio immobiliare
            if ((decimal)rigaImmobiliare["Controvalore2"] != 0 && (decimal)rigaImmobiliare["Controvalore1"] != 0)
            {
                // The same legend x positions are used, shifted 23 points lower so the legend sits
                // level with the second table row.
                addVoceLegenda(importedPage, pdf.getMargineLeft() + 62 + 10, pdf.getLastPos() + 18 + 23, pdf.getMargineLeft() + 75 + 10, pdf.getLastPos() + 20 + 23, new RgbColor(26, 106, 224), "Pro quota");
                addVoceLegenda(importedPage, pdf.getMargineLeft() + 139, pdf.getLastPos() + 18 + 23, pdf.getMargineLeft() + 151, pdf.getLastPos() + 20 + 23, new RgbColor(113, 184, 255), "Totale");
            }
            else if ((decimal)rigaImmobiliare["Controvalore1"] == 0 && (decimal)rigaImmobiliare["Controvalore2"] != 0)
            {
                tabDatiTabellaPatrimonio.table.Rows[1]["Patrimonio"] = "Immobiliare totale";
                setColori(tabDatiTabellaPatrimonio.table.Rows[1], rigaImmobiliare, "1");
            }
            else if ((decimal)rigaImmobiliare["Controvalore2"] == 0 && (decimal)rigaImmobiliare["Controvalore1"] == 0)
            {
                tabDatiTabellaPatrimonio.table.Rows[1]["Patrimonio"] = "Immobiliare";
                // Unlike the financial row, the all-zero real-estate case still copies the
                // suffixed colours.
                setColori(tabDatiTabellaPatrimonio.table.Rows[1], rigaImmobiliare, "1");
            }
            else
            {
                tabDatiTabellaPatrimonio.table.Rows[1]["Patrimonio"] = "Immobiliare";
                setColori(tabDatiTabellaPatrimonio.table.Rows[1], rigaImmobiliare, "");
            }

            // The chart is 120 high and 207 wide and is placed at x 349, 12 points above the last
            // position. That puts it to the right of the table, whose columns total 305 points.
            datiGrafico.setHeight(heigth);
            datiGrafico.setWidth(207);
            Charts.Istobarre istobarre = new Charts.Istobarre();
            pdf.InsertGrafico(istobarre.getGrafico(datiGrafico, null), 349, pdf.getLastPos() - 12);

            tabDatiTabellaPatrimonio.setY(pdf.getLastPos());
            tabDatiTabellaPatrimonio.setX(pdf.getMargineLeft());
            tabDatiTabellaPatrimonio.setCellSpace(0);
			
			Tables.Tabella tab = new Tables.Tabella();
            // ToUpper makes the report-type comparison case-insensitive; diagnosis reports get an
            // 8-point header.
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tab.HeaderFont = 8;
			pdf.InsertTable(tab.getTabella(tabDatiTabellaPatrimonio));
            
			Tables.DatiTabella dtPatrimonioTotale = new Tables.DatiTabella();
			// rowH starts as the main table's height including its header row. For example, 3 data
			// rows at 15 points give 15 × 4 = 60. It offsets the totals table and, later, the
			// footnote.
			float rowH = tabDatiTabellaPatrimonio.GetRowDim() * (tabDatiTabellaPatrimonio.getNumRow() + 1);
			
            dtPatrimonioTotale.table = dati.Tables["DatiPatrimonioTotale"];
            dtPatrimonioTotale.setX(pdf.getMargineLeft());
            // The totals table is placed rowH below the same last position as the main table, so
            // it sits directly under it.
            dtPatrimonioTotale.setY(pdf.getLastPos() + rowH);
            dtPatrimonioTotale.setCell(175, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true, 9);
			dtPatrimonioTotale.setCell(90 , TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 9);
			dtPatrimonioTotale.setCell(40 , TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 9);

            pdf.InsertTable(tab.getTabella(dtPatrimonioTotale));

            // scala dei valori sotto il grafico
            importedPage.Elements.Add(new Rectangle(358, pdf.getLastPos() + 82, 199, 23, 0, new RgbColor(232, 236, 237)));
            FormatNum formatNum = new FormatNum();
            // CreaCustom turns the chart's maximum into a scale list. Entries 0, 2 and 4 become
            // the left, centre and right labels, so the list needs at least five items.
            ArrayList scala = formatNum.CreaCustom(datiGrafico.getValMax());
            importedPage.Elements.Add(new Label(scala[0].ToString(), 360, pdf.getLastPos() + 91, 120, 10, Globals.OpenTypeFontVerdana, 6, TextAlign.Left, CmykColor.Black));
            importedPage.Elements.Add(new Label(scala[2].ToString(), 403, pdf.getLastPos() + 91, 100, 10, Globals.OpenTypeFontVerdana, 6, TextAlign.Center, CmykColor.Black));
            importedPage.Elements.Add(new Label(scala[4].ToString(), 454, pdf.getLastPos() + 91, 100, 10, Globals.OpenTypeFontVerdana, 6, TextAlign.Right, CmykColor.Black));

            // From here rowH covers both tables; it positions the footnote and feeds the final
            // setLastPos.
            rowH += dtPatrimonioTotale.GetRowDim() * dtPatrimonioTotale.getNumRow();

            string notaPatrimonio = "";
            // Negative balances are looked up only for periodic reports; otherwise all three are 0
            // and no note is written.
            decimal saldoGpEligo = dataThread.Periodico ? dataThread.GetSelfNegativeValue("XY") : 0;
            decimal saldoLiquidita = dataThread.Periodico ? dataThread.GetSelfNegativeValue("FO") : 0;
            decimal saldoContoCorrente = dataThread.Periodico ? dataThread.TotalNegativeCurrentAccountValue : 0;
            List<string> voci = new List<string>();

            // A nonzero but positive balance sets the prefix without adding an item. The note is
            // then only the prefix, because FirstOrDefault yields null and concatenating null adds
            // nothing.
            if (saldoContoCorrente != 0 || saldoLiquidita != 0 || saldoGpEligo != 0)
            {
                notaPatrimonio = "(*) Il controvalore esclude ";
                // Each negative balance adds one clause with its amount formatted as "N", which
                // follows the current culture's number format.
                if (saldoContoCorrente < 0)
                    voci.Add(string.Format("il saldo negativo del conto corrente ({0} €)", saldoContoCorrente.ToString("N")));
                if (saldoLiquidita < 0)
                    voci.Add(string.Format("il saldo negativo della liquidità sottostante \"IL MF - Liquidita\" ({0} €)", saldoLiquidita.ToString("N")));
                if (saldoGpEligo < 0)
                    voci.Add(string.Format("il saldo negativo della liquidità sottostante le linee \"GP Eligo\" ({0} €)", saldoGpEligo.ToString("N")));
            }

            // Items are joined with commas, and " e " goes before the last one. Three items A, B,
            // C give "A, B e C"; two give "A e B"; one is appended as is.
            if (voci.Count > 1)
            {
                for (int indice = 0; indice < voci.Count; indice++)
                {
                    if (indice == 0)
                        notaPatrimonio += voci[indice];
                    if (indice > 0 && indice < voci.Count - 1)
                        notaPatrimonio = notaPatrimonio + ", " + voci[indice];
                    if (indice == voci.Count - 1)
                        notaPatrimonio = notaPatrimonio + " e " + voci[indice];
                }
            }
            else
                notaPatrimonio += voci.FirstOrDefault();

            // The note is written rowH below the section start in size 7, and 15 points are added
            // so the final position covers it.
            if (!notaPatrimonio.Equals(""))
            {
                pdf.setSezFooter(notaPatrimonio, rowH, 0, 7);
                rowH += 15;
            }
            // The larger value is passed on. With heigth 120, a rowH of 90 gives 120 and a rowH of
            // 150 gives 150.
            if (rowH > heigth)
                pdf.setLastPos(rowH);
            else
                pdf.setLastPos(heigth);
       	}
		#endregion

        /// <summary>
        /// Draws one legend entry: an 11 by 11 rectangle in the given colour with corner radius 5
        /// and border width 0, plus a 7-point label in a 120 by 10 box at the separate text
        /// coordinates.
        /// </summary>
        private void addVoceLegenda(ceTe.DynamicPDF.Merger.ImportedPage page, float xRett, float yRett, float xTesto, float yTesto, RgbColor colore, string testo)
        {
            Rectangle rettangolo = new Rectangle(xRett, yRett, 11, 11, 1, colore);
            rettangolo.CornerRadius = 5;
            rettangolo.BorderWidth = 0;
            page.Elements.Add(rettangolo);
            page.Elements.Add(new Label(testo, xTesto, yTesto, 120, 10, Globals.OpenTypeFontVerdana, 7, CmykColor.Black));
        }

        /// <summary>
        /// Copies the colour triple from the chart row into the table row. A suffix of "" reads
        /// Red, Green and Blue; "1" reads Red1, Green1 and Blue1. A missing column makes the
        /// DataRow indexer throw.
        /// </summary>
        private void setColori(DataRow rigaTabella, DataRow rigaGrafico, string suffisso)
        {
            rigaTabella["Red"] = rigaGrafico["Red" + suffisso];
            rigaTabella["Green"] = rigaGrafico["Green" + suffisso];
            rigaTabella["Blue"] = rigaGrafico["Blue" + suffisso];
        }
	}
}
