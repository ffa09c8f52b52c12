/*
 * Lays out the monitoring section from a DataSetS134: an intro with the project area filled in,
 * then five tables stacked vertically. Each table is placed at doc.getLastPos() plus the running
 * offset fatteneti, which grows by row height times row count after each table. Before drawing,
 * the third row of RisorseApportate is moved to become the second row of Totali, a computed
 * gain/loss row is added, and the interest row is folded into the cell above it.
 * writeSezioneFormatoSoloTesto is a text-only alternative.
 */
using System;
using System.Collections.Generic;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.Imaging;

using System.Data;
using System.Data.Common;
using System.Xml.Linq;

using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.Utils;

namespace PDFGenerator.Presentation.Section
{
    internal class S134 : ISezione
    {
        private FormatNum conv = new FormatNum();

        private string Titolo = " ";
        private string _testointroduttivo = "";
        public string TestoIntroduttivo
        {
            get { return _testointroduttivo; }
            set { _testointroduttivo = value; }
        }

        private bool _hasselectedpatrimnonrap = false;

        public S134()
        {
        }

        public void writeSezione(DataThread dataThread)
        {
            Tabella tableMwq = new Tabella();
            float fatteneti = 0;
            DocumentPDF doc = dataThread.DocumentPDF;

            DatiTabella tableDataSource = new DatiTabella();

            DataSetS134 dt = (DataSetS134)dataThread.Data.DatiSezione;
            string textHeader = "";

            doc.setSezTitolo(dataThread.SezioneReport.Titolo);

            textHeader = dataThread.SezioneReport.TestoIntroduttivo;
            textHeader = textHeader.Replace("/$AREA$/", dataThread.SezioneReport.AreaProgettoDescrizione);
            // For network "S" in any letter case, one fixed network name in the header is swapped
            // for another.
            if (dataThread.Rete.ToUpper() == "S")
                textHeader = textHeader.Replace("Eltara", "Galvonex Invest");
            doc.setChapterHeader(textHeader, 0, 520, 8);
            // Checks room for ten rows of a fresh DatiTabella's default height plus 60 points; if
            // checkMargin returns true, the tables start on a new page.
            if (doc.checkMargin((tableDataSource.GetRowDim() * 10) + 60)) doc.addPage();
            ImportedPage page = doc.getCurrentPage();
            // TABELLA 1
            tableDataSource = new DatiTabella();
            tableDataSource.table = dt.Tables["AttivazioneMonitoraggio"];
            Tabella tableMwq_1 = new Tabella();
            tableMwq_1.X = doc.getMargineLeft();
            tableMwq_1.Y = doc.getLastPos() + 30;
            tableMwq_1.Datasource = tableDataSource.table;
            tableMwq_1.Colonne.Add(new Colonna("Descrizione", string.Empty, 335, TipoAllineamento.SINISTRA, true, 8, true));
            tableMwq_1.Draw(tableDataSource, doc, false);
            fatteneti = fatteneti + (tableDataSource.GetRowDim() * tableDataSource.getNumRow()) + 5;
            // FINE TABELLA 1
			// 
			// TABELLA 2
			tableDataSource = new DatiTabella();
			tableDataSource.table = dt.Tables["Monitoraggio"];
			bool HasNote = false;
			// HasNote turns true when any Monitoraggio row has a non-null Nota that converts to
			// true; null values are skipped.
			foreach (DataRow Row in tableDataSource.table.Rows) {
				if (Row["Nota"] != System.DBNull.Value)
					if (System.Convert.ToBoolean(Row["Nota"]))
						HasNote = true;
			}

			tableDataSource.setY(doc.getLastPos() + fatteneti + 2);
			tableDataSource.setX(doc.getMargineLeft());
			tableDataSource.setIsLinee(2);
            tableDataSource.setCellSpace(0);
            tableDataSource.SetRowDim(25);
            tableDataSource.setCell(200, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
			tableDataSource.setCell(135, TextAlign.Right, Globals.OpenTypeFontVerdanaB, false);
			tableDataSource.setCell(0, TextAlign.Left, Globals.OpenTypeFontVerdana, false);
			doc.InsertTable(tableMwq.getTabella(tableDataSource));
			fatteneti = fatteneti + (tableDataSource.GetRowDim() * tableDataSource.getNumRow());
			// FINE TABELLA 2
			// TABELLA 3
			DatiTabella tableDataSource3 = new DatiTabella();
			tableDataSource3.table = dt.Tables["RisorseApportate"];
			tableDataSource3.setY(doc.getLastPos() + fatteneti);
			tableDataSource3.setX(doc.getMargineLeft() + 50);
			tableDataSource3.setCellSpace(0);
			tableDataSource3.setIsLinee(2);
			tableDataSource3.setCell(150, TextAlign.Right, Globals.OpenTypeFontVerdana, true);
			tableDataSource3.setCell(135, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
			// RisorseApportate needs at least three rows. The third row's values are copied out
			// before it is removed, so table 3 prints without it and the values reappear in the
			// totals.
			DataRow rowappoggio = tableDataSource3.table.NewRow();
			DataRow row = tableDataSource3.table.Rows[2];
			rowappoggio[0] = row[0];
			rowappoggio[1] = row[1];
			tableDataSource3.table.Rows.Remove(row);
			doc.InsertTable(tableMwq.getTabella(tableDataSource3));
			// A grey band 70 points wide sits behind the left edge of table 3. It starts 14 points
			// above the table and covers all its rows plus 3.5 points.
			page.Elements.Add(new Rectangle(doc.getMargineLeft() - 4.5f, doc.getLastPos() + fatteneti - 14, 70,
				tableDataSource3.GetRowDim() * tableDataSource3.getNumRow() + 3.5f,
				new RgbColor(232, 236, 237), new RgbColor(232, 236, 237)));
			tableDataSource.CellClear();
			fatteneti = fatteneti + (tableDataSource3.GetRowDim() * tableDataSource3.getNumRow()) + 10;
			// FINE TABELLA 3

			// RIGA FITTIZIA
			DatiTabella tableDataSource5 = new DatiTabella();
			// A 3-point RigaFittizia row is drawn 25 points above the running offset, between
			// table 3 and the totals.
			tableDataSource5.table = dt.Tables["RigaFittizia"];
			tableDataSource5.setY(doc.getLastPos() + fatteneti - 25);
			tableDataSource5.setX(doc.getMargineLeft());
			tableDataSource5.setCellSpace(0);
			tableDataSource5.setIsLinee(2);
			tableDataSource5.setCell(335, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
			tableDataSource5.SetRowDim(3.0f);
			doc.InsertTable(tableMwq.getTabella(tableDataSource5));
			// FINE RIGA FITTIZIA
			// TABELLA 4
			DatiTabella tableDataSource4 = new DatiTabella();
			tableDataSource4.table = dt.Tables["Totali"];
			tableDataSource4.setY(doc.getLastPos() + fatteneti);
			tableDataSource4.setX(doc.getMargineLeft());
			tableDataSource4.setCellSpace(0);
			tableDataSource4.setIsLinee(2);
			tableDataSource4.setCell(200, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
			tableDataSource4.setCell(135, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
			// A fresh row is made from Totali because a DataRow created by another table's NewRow
			// cannot be inserted into this one.
			DataRow rowappoggio1 = tableDataSource4.table.NewRow();
			rowappoggio1[0] = rowappoggio[0];
			rowappoggio1[1] = rowappoggio[1];
			tableDataSource4.table.Rows.InsertAt(rowappoggio1, 1);
			//Guadagno/Perdita Totale con Delta+ o Delta- 
			DataRow row2 = tableDataSource4.table.NewRow();
			row2[0] = "Guadagno/Perdita Totale";
			// Sums row 0 and the inserted row 1 after removing the euro sign, parsed in the
			// current culture. For example, 120 and -20 give "+" plus the formatted 100 and " €";
			// a zero or negative sum gets no plus sign.
			string A = tableDataSource4.table.Rows[0][1].ToString().Replace("€", "");
			string B = tableDataSource4.table.Rows[1][1].ToString().Replace("€", "");
			double c = double.Parse(A) + double.Parse(B);
			string d = conv.ConvertNum(c).ToString() + " €";
			if (c > 0)
				d = "+" + d;
			row2[1] = d;
			tableDataSource4.table.Rows.InsertAt(row2, 2);
			//Interessi
			string Interessi = "";
			// With five or more rows, row 4's value is appended to row 3 after a line break as the
			// annual figure, and row 4 is dropped.
			if (tableDataSource4.table.Rows.Count >= 5) {
				Interessi = "  (" + tableDataSource4.table.Rows[4][1].ToString() + " su base annua)";
				tableDataSource4.table.Rows[3][1] = tableDataSource4.table.Rows[3][1] + "<BR>" + Interessi;
				tableDataSource4.table.Rows.RemoveAt(4);
			}
			doc.InsertTable(tableMwq.getTabella(tableDataSource4));
			fatteneti = fatteneti + (tableDataSource4.GetRowDim() * tableDataSource4.getNumRow());
			// FINE TABELLA 4
			fatteneti = fatteneti + (tableDataSource4.GetRowDim() * tableDataSource4.getNumRow());
			float accomodamentoB = float.Parse("8,0");

			// TABELLA 5 - ULTIMA TABELLA
			tableDataSource.CellClear();
            // The last table is pulled 95 points up from the accumulated offset.
            fatteneti = fatteneti - 95 ;
			DatiTabella tableDataSource2 = new DatiTabella();
			tableDataSource2.table = dt.Tables["RendimentoAnnualizzato"];
			tableDataSource2.setY(doc.getLastPos() + fatteneti);
			tableDataSource2.setX(doc.getMargineLeft());
			tableDataSource2.setCellSpace(0);
			tableDataSource2.setIsLinee(2);
			tableDataSource2.setCell(200, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
			tableDataSource2.setCell(135, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
			doc.InsertTable(tableMwq.getTabella(tableDataSource2));
			fatteneti = fatteneti + (tableDataSource2.GetRowDim() * tableDataSource2.getNumRow());
			// FINE TABELLA 5

			if (HasNote && HasSelectedPatrimNonRap) {
				addNota(doc);
			}

            doc.setLastPos(fatteneti - 32);
            doc.setHeaderSpace(30);
        }

		/// <summary>
		/// Prints the TestoIntroduttivo property as the chapter header, after a new page if
		/// checkMargin(30) returns true. It then records S134 as the last printed section and ends
		/// on a new page.
		/// </summary>
		public void writeSezioneFormatoSoloTesto(DataThread dataThread)
		{
            DocumentPDF doc = dataThread.DocumentPDF;
			if(doc.checkMargin(30))
				doc.addPage();
			ImportedPage page = doc.getCurrentPage();
			doc.setChapterHeader(_testointroduttivo);
			dataThread.UltimaSezioneStampata = "S134";
			doc.addPage();
		}

		/// <summary>
		/// Only sets the private Titolo field; writeSezione takes its title from SezioneReport.
		/// </summary>
		public void setTitolo(string label)
		{
			Titolo = label;
		}

		/// <summary>
		/// Nota specifc for S134
		/// </summary>
		private void addNota(DocumentPDF doc)
		{
			FormatNum fmt = new FormatNum();
			doc.setNotaPièDiPagina("(*) Alcuni prodotti non rientrano nel calcolo del rendimento. Il dettaglio del patrimonio non considerato viene fornito nel capitolo ''Patrimonio non rappresentabile''");
		}

		public bool HasSelectedPatrimNonRap
		{
			get { return _hasselectedpatrimnonrap; }
			set { _hasselectedpatrimnonrap = value; }
		}
    }
}
