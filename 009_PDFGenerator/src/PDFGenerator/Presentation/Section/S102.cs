/*
 * Lays out one report section: a heading and intro naming the bank, a three-column credit-risk
 * table, a pie chart to its right, optional covered and not-covered asset tables, a bold totals
 * table and, for some report types, a note on current-account balance or operations in progress.
 * Every element is placed from DocumentPDF's running vertical position (getLastPos), and table
 * heights measured earlier are added to it, so the order of the inserts decides where each element
 * lands. Data comes from the named tables RischioCredito, ChartData, PatrimonioCoperto,
 * PatrimonioNonCoperto and RischioCreditoTotal of the DataSet in dataThread.Data.DatiSezione, and
 * row 0 of some of them is read directly.
 */
using System;
using System.Data;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer;

namespace PDFGenerator.Presentation.Section
{
    public class S102 : STorta
    {
        /// <summary>
        /// Section title; writeSezione passes it to the document unchanged for MONITORAGGIO
        /// reports, or with the bank name appended for other report types.
        /// </summary>
        private string _titolo = string.Empty;
        public string Titolo
        {
            get { return _titolo; }
            set { _titolo = value; }
        }
        /// <summary>
        /// Intro text that may contain the /$BANCA$/ placeholder; writeSezione rewrites this field
        /// in place before it becomes the section header, so after a call the property returns the
        /// expanded text.
        /// </summary>
        private string _testointroduttivo = string.Empty;
        public string TestoIntroduttivo
        {
            get { return _testointroduttivo; }
            set { _testointroduttivo = value; }
        }

        public S102()
        {
        }

        /// <summary>
        /// Draws the whole section onto the document carried by dataThread; the named tables must
        /// exist, since a name missing from ds.Tables yields null and the following .Rows access
        /// throws.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF docPDF = (DocumentPDF)dataThread.DocumentPDF;

            DatiTabella datiTabella = new DatiTabella();
            System.Data.DataSet ds = (System.Data.DataSet)dataThread.Data.DatiSezione;

            // Height of the pie chart, and also the minimum amount the running position is moved
            // at the end, so the next content clears the chart even when the tables are shorter.
            int altezzaGrafico = 156;

            // When checkMargin(500) returns true a new page is added before anything is drawn, so
            // heading, tables and chart start on the same page.
            if (docPDF.checkMargin(500))
                docPDF.addPage();

            // Bank name for title and intro: Intermediario "BF" or empty maps to one of two fixed
            // names chosen by Rete == "S"; any other value, e.g. "Complessivo", is used as given.
            string banca;
            if (dataThread.Intermediario == "BF" || dataThread.Intermediario == string.Empty)
                if (dataThread.Rete == "S")
                    banca = "Galvonex Invest";
                else
                    banca = "Eltara";
            else
                banca = dataThread.Intermediario;

            // MONITORAGGIO reports get a numbered title without the bank; every other report type
            // gets an unnumbered title followed by the bank name.
            if (dataThread.TipoReport.ToUpper() == "MONITORAGGIO")
                docPDF.setSezTitolo(_titolo);
            else
                docPDF.setSezTitoloWithoutNumber(_titolo + " " + banca);


            //Introduzione
            if (ds.Tables["PatrimonioNonCoperto"].Rows.Count > 0)
               _testointroduttivo = _testointroduttivo + "\r\n" + Resource.S102_TestoPatrimonioNonCoperto;

            // The not-covered text is appended before this substitution, so a placeholder inside
            // it is filled as well.
            _testointroduttivo = _testointroduttivo.Replace("/$BANCA$/", banca);

            //Caso Complessivo
            if (banca.ToUpper() == "COMPLESSIVO")
               _testointroduttivo = _testointroduttivo.Replace(", detenuto presso Complessivo,", " complessivo");
           
               // Runs in every case, because the if above governs only the Replace. Example for
               // banca "Complessivo": "..., detenuto presso Complessivo, ..." becomes "...
               // complessivo ..."; the Replace itself is case-sensitive even though the check uses
               // ToUpper.
               docPDF.setSezHeader(_testointroduttivo);


            docPDF.setHeaderSpace(10);


            //Tabella Rischio Credito
            datiTabella.table = (System.Data.DataTable)ds.Tables["RischioCredito"];
            datiTabella.setIsRet();
            datiTabella.setIsLinee(1);
            datiTabella.setHeader();
            // Column widths 175, 90 and 40, aligned left, right, right; the later tables reuse
            // these widths so their columns line up under this one.
            datiTabella.setCell(175, TextAlign.Left, Globals.OpenTypeFontVerdana, false);
            datiTabella.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            datiTabella.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

            ImportedPage currPage = docPDF.getCurrentPage();

            // Anchored at the current running position and the left margin.
            datiTabella.setY(docPDF.getLastPos());
            datiTabella.setX(docPDF.getMargineLeft());
            datiTabella.setCellSpace(0);

            Tabella tabella = new Tabella();
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tabella.HeaderFont = 8;
            docPDF.InsertTable(tabella.getTabella(datiTabella));

            //Numero righe tabella per mettere il grafico a destra.

            float rowDim = datiTabella.GetRowDim()*(datiTabella.getNumRow() + 1);
            //Grafico
            DatiGrafico datiGrafico = new DatiGrafico();
            // rowDim above is the credit table's height including its header row, row height ×
            // (rows + 1), e.g. 12 × (4 + 1) = 60; the covered and not-covered tables are placed
            // that far below the running position so they sit under the credit table.
            datiGrafico.dataTab = (System.Data.DataTable)ds.Tables["ChartData"];
            datiGrafico.setHeight(altezzaGrafico);
            datiGrafico.setWidth(207);
            datiGrafico.setHeight(altezzaGrafico);
            // The chart ends up 156 high and 140 wide.
            datiGrafico.setWidth(140);
            Torta torta = new Torta();


            // The pie goes at x 360, 11 units above the running position, beside the credit table,
            // only when row 0's Percentage is neither DBNull nor the text "0,00"; the test
            // compares the formatted string, not a number.
            if (ds.Tables["PatrimonioCoperto"].Rows.Count > 0)
            {
                if (!(ds.Tables["PatrimonioCoperto"].Rows[0]["Percentage"] == System.DBNull.Value))
                {
                    if (ds.Tables["PatrimonioCoperto"].Rows[0]["Percentage"].ToString() != "0,00")
                        docPDF.InsertGrafico(torta.getGrafico(datiGrafico, null), 360, docPDF.getLastPos() - 11);
                }
            }
            // Same test on the totals table; each passing test inserts the pie with the same
            // ChartData and position.
            if (ds.Tables["RischioCreditoTotal"].Rows.Count > 0)
            {
                if (!(ds.Tables["RischioCreditoTotal"].Rows[0]["Percentage"] == System.DBNull.Value))
                {
                    if (ds.Tables["RischioCreditoTotal"].Rows[0]["Percentage"].ToString() != "0,00")
                        docPDF.InsertGrafico(torta.getGrafico(datiGrafico, null), 360, docPDF.getLastPos() - 11);
                }
            }

            //Posizione da dove iniziare a scrivere il dettaglio
            float lastPos = docPDF.getLastPos();

            // Records that not-covered rows exist; the closing notes then get an extra -11 on
            // their vertical offset.
            bool trovati = false;
            if (ds.Tables["PatrimonioNonCoperto"].Rows.Count > 0)
            {
                trovati = true;

                DatiTabella dtj = new DatiTabella();
                dtj.table = (System.Data.DataTable)ds.Tables["PatrimonioCoperto"];
                // Covered-assets table in the bold font, placed rowDim below the running position,
                // under the credit table.
                dtj.setY(docPDF.getLastPos() + rowDim);
                dtj.setX(docPDF.getMargineLeft());
                dtj.setCell(175, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
                dtj.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
                dtj.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
                dtj.setCellSpace(0);

                Tabella tabellaj = new Tabella();
                if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                    tabella.HeaderFont = 8;
                docPDF.InsertTable(tabellaj.getTabella(dtj));

                //Descrizione tabella
                docPDF.setLastPos(3);

                DatiTabella dtPN = new DatiTabella();
                dtPN.table = (System.Data.DataTable)ds.Tables["PatrimonioNonCoperto"];
                // Not-covered table in the regular font, placed rowDim - 7 below the running
                // position.
                dtPN.setY(docPDF.getLastPos() + rowDim - 7);
                dtPN.setX(docPDF.getMargineLeft());
                dtPN.setCell(175, TextAlign.Left, Globals.OpenTypeFontVerdana, false);
                dtPN.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
                dtPN.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

                docPDF.InsertTable(tabella.getTabella(dtPN));

                //Descrizione per il grafico
                docPDF.setLastPos(3);
            }
            datiTabella.setY(docPDF.getLastPos());
            datiTabella.setX(docPDF.getMargineLeft());
            datiTabella.setCellSpace(0);

            tabella = new Tabella();
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tabella.HeaderFont = 8;

            // Same value as rowDim: the credit table's height with header, read before datiTabella
            // is replaced by the totals table.
            float altezza = datiTabella.GetRowDim()*(datiTabella.getNumRow() + 1);

            datiTabella = new DatiTabella();
            datiTabella.table = (System.Data.DataTable)ds.Tables["RischioCreditoTotal"];
            // isMdn marks that not-covered rows exist; the totals table is then pulled up 14 units
            // and setLastPos(10) is called once more at the end.
            bool isMdn = false;
            //Ubicazione tabella importo
            if (ds.Tables["PatrimonioNonCoperto"].Rows.Count > 0)
            {
                datiTabella.setY(docPDF.getLastPos() + altezza - 14);
                isMdn = true;
            }    
            else
                datiTabella.setY(docPDF.getLastPos() + altezza);
            datiTabella.setX(docPDF.getMargineLeft());
            datiTabella.setCell(175, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            datiTabella.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            datiTabella.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);

            docPDF.InsertTable(tabella.getTabella(datiTabella));
            // Adds the totals rows without a header row, e.g. 60 + 1 × 12 = 72.
            altezza += datiTabella.GetRowDim() * datiTabella.getNumRow();

            // Moves the running position by the larger of table height and chart height; with 72
            // against 156, 156 is used.
            if (altezza > altezzaGrafico)
                docPDF.setLastPos(altezza);
            else
                docPDF.setLastPos(altezzaGrafico);

            // Sum of in-transit investment and divestment items; below only zero versus non-zero
            // matters.
            decimal totalPartView = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
            FormatNum nf = new FormatNum();

            // Notes are written for DIAGNOSI reports whose intermediary is COMPLESSIVO or BF, and
            // for every MONITORAGGIO report; the enum names are compared with the upper-cased
            // report type.
            if ((dataThread.Intermediario.ToUpper() == "COMPLESSIVO" || dataThread.Intermediario.ToUpper() == "BF") && dataThread.TipoReport.ToUpper() == TipoReport.DIAGNOSI.ToString())
            {
                // Notes sit 30 units above the new running position (41 when not-covered rows were
                // drawn), at the totals table's x, in an 8-point 500 × 30 label.
                int discenso = -30;
                if (trovati)
                    discenso = discenso - 11;

                // Note choice: negative balance with nothing in transit, zero balance with items
                // in transit, or both; a positive balance, or zero with nothing in transit, gets
                // no note. The balance is formatted with "N", the current culture's number format.
                if (dataThread.TotalNegativeCurrentAccountValue < 0 && totalPartView == 0)
                {
                    docPDF.getCurrentPage().Elements.Add(
                       new Label(string.Format(Resource.S102_NotaCCNegativo, dataThread.TotalNegativeCurrentAccountValue.ToString("N")), datiTabella.getX(), docPDF.getLastPos() + discenso, 500, 30, Globals.OpenTypeFontVerdana, 8));
                }
                else if (dataThread.TotalNegativeCurrentAccountValue == 0 && totalPartView != 0)
                {
                    docPDF.getCurrentPage().Elements.Add(
                       new Label(string.Format(Resource.S102_NotaOperazioniInCorso, dataThread.TotalNegativeCurrentAccountValue.ToString("N")), datiTabella.getX(), docPDF.getLastPos() + discenso, 500, 30, Globals.OpenTypeFontVerdana, 8));
                }
                else if (dataThread.TotalNegativeCurrentAccountValue < 0 && totalPartView != 0)
                {
                    docPDF.getCurrentPage().Elements.Add(
                       new Label(string.Format(Resource.S102_NotaCCNegativo_OperazioniInCorso, dataThread.TotalNegativeCurrentAccountValue.ToString("N")), datiTabella.getX(), docPDF.getLastPos() + discenso, 500, 30, Globals.OpenTypeFontVerdana, 8));
                }
            }
            else if (dataThread.TipoReport.ToUpper() == TipoReport.MONITORAGGIO.ToString())
            {
                // Same three notes and positions as the branch above.
                int discenso = -30;
                if (trovati)
                    discenso = discenso - 11;


                if (dataThread.TotalNegativeCurrentAccountValue < 0 && totalPartView == 0)
                {
                    docPDF.getCurrentPage().Elements.Add(
                       new Label(string.Format(Resource.S102_NotaCCNegativo, dataThread.TotalNegativeCurrentAccountValue.ToString("N")), datiTabella.getX(), docPDF.getLastPos() + discenso, 500, 30, Globals.OpenTypeFontVerdana, 8));
                }
                else if (dataThread.TotalNegativeCurrentAccountValue == 0 && totalPartView != 0)
                {
                    docPDF.getCurrentPage().Elements.Add(
                       new Label(string.Format(Resource.S102_NotaOperazioniInCorso, dataThread.TotalNegativeCurrentAccountValue.ToString("N")), datiTabella.getX(), docPDF.getLastPos() + discenso, 500, 30, Globals.OpenTypeFontVerdana, 8));
                }
                else if (dataThread.TotalNegativeCurrentAccountValue < 0 && totalPartView != 0)
                {
                    docPDF.getCurrentPage().Elements.Add(
                       new Label(string.Format(Resource.S102_NotaCCNegativo_OperazioniInCorso, dataThread.TotalNegativeCurrentAccountValue.ToString("N")), datiTabella.getX(), docPDF.getLastPos() + discenso, 500, 30, Globals.OpenTypeFontVerdana, 8));
                }
            }

            if (isMdn)
            {
                docPDF.setLastPos(10);
            }

        }
    }
}
