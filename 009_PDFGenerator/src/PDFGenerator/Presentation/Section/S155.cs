/*
 * Writes the real-estate section. After the title, intro text and header space, a six-column table
 * of the Patrimonio rows is drawn with Tabella.Draw, followed by a bold three-column totals table
 * without a header. The totals table's y comes from the first table's drawn height
 * (AltezzaTabella) plus 30 points. The final setLastPos instead uses row-height arithmetic: the
 * first table's rows plus its header, plus one totals row. Diagnosis reports use a 7-point header
 * font in both tables.
 */
using System;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;
namespace PDFGenerator.Presentation.Section
{
	///<summary>Section 155 manage the section of the Report with the real estate patrimony</summary>
	public class S155 : ISezione
	{
        /// <summary>
        /// Costructor 
        /// </summary>
		public S155()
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
            // Title, intro (width 520, size 8) and a 5-point header space are written first, so
            // getLastPos below already falls under them.
            pdf.setSezTitolo(dataThread.SezioneReport.Titolo);
            pdf.setChapterHeader(dataThread.SezioneReport.TestoIntroduttivo, 0, 520, 8);
            pdf.setHeaderSpace(5);

			Tables.DatiTabella tabDatiTabellaPatrimonio= new Tables.DatiTabella();
			// The first table starts at the left margin and the current last position.
			Tables.Tabella tabTabella = new Tables.Tabella(pdf.getMargineLeft(), pdf.getLastPos());

            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tabTabella.HeaderFont = 7;
            tabTabella.Header = true;
            tabTabella.Datasource = tabDatiTabellaPatrimonio.table;

            DataSetS155 dati = (DataSetS155)dataThread.Data.DatiSezione;

            //TABELLA PATRIMONIO
            tabDatiTabellaPatrimonio.table = dati.Tables["Patrimonio"];
            tabDatiTabellaPatrimonio.setY(pdf.getLastPos());
            tabDatiTabellaPatrimonio.setIsLinee(1);
            // The widths total 510 points. The first four (158+100+50+62) make 370, which equals
            // the totals table's first column, so both value columns line up with the totals.
            tabTabella.Colonne.Add(new Colonna("Descrizione", "Descrizione", 158, TipoAllineamento.SINISTRA , false, 7, false));
            tabTabella.Colonne.Add(new Colonna("Localita", "Comune", 100, TipoAllineamento.SINISTRA, false, 7, false));
            tabTabella.Colonne.Add(new Colonna("TipologiaDiritto", "Tipologia<br>diritto", 50, TipoAllineamento.SINISTRA, false, 7, false));
            tabTabella.Colonne.Add(new Colonna("ProQuota", "Quota &nbsp;diritto (%)", 62, TipoAllineamento.DESTRA, false, 7, false));
            tabTabella.Colonne.Add(new Colonna("ValoreProQuota", "Valore stimato pro quota (€)", 70, TipoAllineamento.DESTRA, false, 7, false));
            tabTabella.Colonne.Add(new Colonna("Valore", "Valore stimato totale (€)", 70, TipoAllineamento.DESTRA, false, 7, false));
            tabDatiTabellaPatrimonio.setCellSpace(0);
            tabTabella.Draw(tabDatiTabellaPatrimonio, pdf, false);
            // dimTabella is the first table's height including its header; for example, 5 rows at
            // 12 points give 12 × 6 = 72.
            float dimTabella = tabDatiTabellaPatrimonio.GetRowDim() * (tabDatiTabellaPatrimonio.getNumRow() + 1);

            tabDatiTabellaPatrimonio = new Tables.DatiTabella();
            // The totals table is placed below the first table's drawn height with a 30-point gap,
            // measured from the current last position.
            tabTabella = new Tables.Tabella(pdf.getMargineLeft(), pdf.getLastPos() + tabTabella.AltezzaTabella + 30);

            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tabTabella.HeaderFont = 7;
            tabTabella.SaltoPagina = false;
            // The totals rows are drawn without a header, and SaltoPagina is turned off for them.
            tabTabella.Header = false;
            tabTabella.Datasource = dati.Tables["TotalePatrimonio"];
            //TABELLA PATRIMONIO TOTALE
            tabDatiTabellaPatrimonio.table = dati.Tables["TotalePatrimonio"];

            tabTabella.Colonne.Add(new Colonna("Descrizione", "", 370, TipoAllineamento.SINISTRA, true, 7, true));
            tabTabella.Colonne.Add(new Colonna("ValoreProQuota", "", 70, TipoAllineamento.DESTRA, true, 7, true));
            tabTabella.Colonne.Add(new Colonna("Valore", "", 70, TipoAllineamento.DESTRA, true, 7, true));
            tabTabella.Draw(tabDatiTabellaPatrimonio, pdf, false);
		    
			// The final position adds one totals row to dimTabella, for example 72 + 12 = 84; the
			// 30-point gap used for placement is not included.
			pdf.setLastPos(tabDatiTabellaPatrimonio.GetRowDim() + dimTabella);
		}
		#endregion
	}
}
