/*
 * Writes the asset table and a bold totals table under it. The columns are set up first, then a
 * 130-point free-space check may add a page. The title and intro are written after that check, so
 * they land on the table's page. Both tables use the same last position, and the totals are offset
 * by the main table's height including its header.
 */
using System;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
namespace PDFGenerator.Presentation.Section
{
	///<summary>Section 156 manage the section of the Report with the patrimony table and its total</summary>
	public class S156 : ISezione
	{
		public S156()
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

            global::PDFGenerator.BusinessLayer.DataSection.DataSetS156 dati =
                (global::PDFGenerator.BusinessLayer.DataSection.DataSetS156)dataThread.Data.DatiSezione;

			tabDatiTabellaPatrimonio.table = dati.Tables["Patrimonio"];
			// This Y is replaced once the page check and title have moved the last position.
			tabDatiTabellaPatrimonio.setY(pdf.getLastPos());
			tabDatiTabellaPatrimonio.setIsLinee(1);

			// imposta l'intestazione della tabella
			tabDatiTabellaPatrimonio.setHeader();
			// The widths 140+170+200 total 510, the same as the totals table's 420+90.
			tabDatiTabellaPatrimonio.setCell(140, TextAlign.Left,  Globals.OpenTypeFontVerdana, false);
			tabDatiTabellaPatrimonio.setCell(170, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
			tabDatiTabellaPatrimonio.setCell(200, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

			//verifica se c'è dello spazio libero per la tabella
			if(pdf.checkMargin(130))
				pdf.addPage();
			pdf.setSezTitolo(dataThread.SezioneReport.Titolo);
            pdf.setChapterHeader(dataThread.SezioneReport.TestoIntroduttivo, 0, 520, 8);

			tabDatiTabellaPatrimonio.setY(pdf.getLastPos());
			tabDatiTabellaPatrimonio.setX(pdf.getMargineLeft());
			tabDatiTabellaPatrimonio.setCellSpace(0);

			Tables.Tabella tab = new Tables.Tabella();
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tab.HeaderFont = 8;
			pdf.InsertTable(tab.getTabella(tabDatiTabellaPatrimonio));

			Tables.DatiTabella tabTotale= new Tables.DatiTabella();
			// rowH is the row height × (rows + 1) for the header; for example, 4 rows at 14 points
			// give 70.
			float rowH = tabDatiTabellaPatrimonio.GetRowDim() * (tabDatiTabellaPatrimonio.getNumRow() + 1);

			tabTotale.table = dati.Tables["TotalePatrimonio"];
            tabTotale.setY(pdf.getLastPos() + rowH);
            tabTotale.setX(pdf.getMargineLeft());
            tabTotale.setCell(420, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
			tabTotale.setCell(90, TextAlign.Right,  Globals.OpenTypeFontVerdanaB, true);

            pdf.InsertTable(tab.getTabella(tabTotale));

			// The section ends one totals row below the main table; continuing the example, 70 +
			// 14 = 84.
			pdf.setLastPos(tabTotale.GetRowDim() + rowH);
		}
		#endregion
	}
}
