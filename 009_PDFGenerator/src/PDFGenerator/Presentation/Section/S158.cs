using PDFGenerator.Presentation.Section.Tables;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;

namespace PDFGenerator.Presentation.Section
{
	/// <summary>
	/// Class that manage section S158 about the investments in the PDF report
	/// </summary>	
    public class S158 : ISezione
	{
        public S158()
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
            global::PDFGenerator.BusinessLayer.DataSection.DataSetS158 dati = (global::PDFGenerator.BusinessLayer.DataSection.DataSetS158)dataThread.Data.DatiSezione;

            Tables.DatiTabella tabInvestimenti = new Tables.DatiTabella();
            tabInvestimenti.table = dati.Tables["Investimenti"];

            pdf.setSezTitolo(dataThread.SezioneReport.Titolo);
            pdf.setChapterHeader(dataThread.SezioneReport.TestoIntroduttivo, 0, 520, 8);

			Tables.Tabella tab = new Tables.Tabella();

			// This Y is overwritten at 626 by the position with the 10-point gap.
			tabInvestimenti.setY(pdf.getLastPos());
			float x = pdf.getMargineLeft();
			float y = pdf.getLastPos() + 10; //aggiungo 10 punti di distanza tra il testo introduttivo e la tabella

			tabInvestimenti.setHeader();
            // The widths add up to 512: a 200-point label column and three 104-point value
            // columns.
            tabInvestimenti.setCell(200, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 9);
            tabInvestimenti.setCell(104, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 9);
            tabInvestimenti.setCell(104, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 9);
            tabInvestimenti.setCell(104, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 9);
			tabInvestimenti.setX(x);
			tabInvestimenti.setY(y);

			pdf.InsertTable(tab.getTabella(tabInvestimenti));
			// 900 is more than the page can hold, which leads to a new page.
			pdf.setLastPos(900); // ho messo questo valore per far si che tutte le sezioni partano su pagina nuova	
		}
		#endregion
	}
}
