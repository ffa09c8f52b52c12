/*
 * Draws one report section into the PDF: a heading and intro, a pyramid graphic, a need-area table
 * with a bar chart beside it, a stack of resource tables shown only under their conditions, a
 * totals table and a footnote about protected lines. writeSezione takes everything from the
 * DataThread: the DocumentPDF it draws on, the section texts, the network name and flags, and a
 * DataSetS172 whose tables are looked up by name. Layout is absolute: each table's Y is the
 * document's last position plus the heights of the table objects before it, and the summed drawn
 * heights are written back with setLastPos afterwards. getNota1 builds the footnote text from the
 * LineeProtette table and labels each line through LineeProtetteTitolo; the $/Banca/$ placeholder
 * it leaves in is replaced by writeSezione.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PDFGenerator.BusinessLayer.DataSection;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// ISezione implementation whose constructor does no setup; all drawing state lives in locals
    /// of writeSezione, so an instance can be reused for several calls.
    /// </summary>
    public class S172 : ISezione
    {
        #region SEZIONE STANDARD

        /// <summary>
        /// Backing field starts as string.Empty; writeSezione takes its title from
        /// dataThread.SezioneReport, not from this property.
        /// </summary>
        public string Titolo
        {
            get { return _titolo; }
            set { _titolo = value; }
        }

        /// <summary>
        /// Like Titolo, stored here but not read by writeSezione, which uses
        /// dataThread.SezioneReport.TestoIntroduttivo.
        /// </summary>
        public string TestoIntroduttivo
        {
            get { return _testointroduttivo; }
            set { _testointroduttivo = value; }
        }

        private string _titolo = string.Empty;
        private string _testointroduttivo = string.Empty;
        #endregion
        public S172()
        { }

        /// <summary>
        /// Precondition: dataThread.Data.DatiSezione must be a DataSetS172, or the cast below
        /// throws; it must contain the tables ResultSet, GraficoPiramide, RisorseAllocate,
        /// RisorseNonAllocate, RisorseFinanziarie, ContoCorrente, LineaSelf, PartiteViaggianti,
        /// TotalePatrimonio, LineeProtette and LineeProtetteNote.
        /// </summary>
        public void writeSezione(PDFGenerator.BusinessLayer.DataThread dataThread)
        {
            DocumentPDF documentPDF = dataThread.DocumentPDF;
            documentPDF.setSezTitolo(dataThread.SezioneReport.Titolo);

            string testoIntro = dataThread.SezioneReport.TestoIntroduttivo;
            string testoIntroAlt = dataThread.SezioneReport.TestoIntroduttivoAlternativo;

            // Rete is compared after ToUpper, so both "s" and "S" select the alternative name in
            // the intro; a null Rete would throw here.
            if (dataThread.Rete.ToUpper() == "S")
            {
                testoIntro = testoIntro.Replace("Eltara", "Galvonex Invest");
                testoIntroAlt = testoIntro.Replace("Eltara", "Galvonex Invest");
            }

            documentPDF.setHeaderSpace(1);
            // The $/Banca/$ placeholder in the intro is swapped for dataThread.NomeRete before the
            // header is written; 520 and 8f are passed as the header's width and font size.
            documentPDF.setChapterHeader(testoIntro.Replace("$/Banca/$", dataThread.NomeRete), 0, 520, 8f);


            // Running total of the heights of the tables actually drawn; it becomes the document's
            // last position once all tables are done.
            float altezzaTot = 0;

            // Column widths shared by every table below so the columns line up vertically; 170 +
            // 70 + 83 + 187 = 510, the same width later given to the footnote box.
            int larghezzaStringaNecessitaCI = 170;
            int larghezzaStringaControValore1 = 70;
            int larghezzaStringaControValoreProtetto2 = 83;
            int larghezzaStringaContributo3 = 187;

            // Gap in points between the need-area table and the first resource table; it is added
            // once to every later Y, not once per table.
            float DistanzaTraSottosezioni = 30f;

            Presentation.Section.Tables.DatiTabella dataSourceTable = new Tables.DatiTabella();
            DataSetS172 tableDataSet = (DataSetS172)dataThread.Data.DatiSezione;
            // This ResultSet assignment is replaced a few lines below by GraficoPiramide before
            // anything is drawn from it.
            dataSourceTable.table = tableDataSet.Tables["ResultSet"];

            // When checkMargin(300) reports true, a new page is started so the pyramid, the table
            // and the chart begin together on a fresh page.
            if (documentPDF.checkMargin(300))
                documentPDF.addPage();

            // The page is captured before drawing; the footnote at the end is added to this page
            // object, not to whatever page is current then.
            ceTe.DynamicPDF.Merger.ImportedPage page = documentPDF.getCurrentPage();


            // scrittura piramide
            Presentation.Section.Tables.PiramideTutela piramide = new Tables.PiramideTutela();
            // The pyramid is drawn by its own class directly onto the document, before the table
            // that sits beside it.
            piramide.writeSezione(documentPDF);

            // scrittura tabella
            dataSourceTable.table = tableDataSet.Tables["GraficoPiramide"];
            // Two blank rows are appended to the GraficoPiramide table itself, with 0 and 6 in
            // their fifth column; because they change the shared table, they also show up in the
            // chart data read from it below, and they guarantee the chart list is never empty.
            dataSourceTable.table.Rows.Add(new object[]{"", "", "", "", 0, "-1", ""});
            dataSourceTable.table.Rows.Add(new object[]{"", "", "", "", 6, "-1", ""});

            //riordino dei dati per la visualizzazione nei 2 sistemi (tabella e grafico
            System.Data.DataView dataView = new DataView(dataSourceTable.table);
            // Sorting by OrderNeedArea gives table rows and chart bars the same order, so each bar
            // sits level with its row.
            dataView.Sort = "OrderNeedArea";
            dataView.RowFilter = "";
            // ToTable with distinct false keeps every row, including duplicates, and copies only
            // these four columns into a new table, so the added columns below must use these
            // names.
            dataSourceTable.table = dataView.ToTable(false, "AreaBisogno", "Controvalore", "ControvaloreProtetto", "ContributoProtezioneColumn");

            Presentation.Section.Tables.Tabella tabella1 = new Tables.Tabella();

            tabella1.LineeTabella = false;
            tabella1.Y = documentPDF.getLastPos();
            // X of 210 places the table to the right of the pyramid; its first two columns end at
            // 210 + 70 + 83 = 363, just left of the chart's X of 365, so the bars cover the third
            // column.
            tabella1.X = 210f;
            tabella1.Header = true;
            tabella1.HeaderFont = 8;
            tabella1.SaltoPagina = false;
            tabella1.Datasource = dataSourceTable.table;
            // Rows are 21 points high; the chart height further down uses the same 21 so that bars
            // and rows match.
            tabella1.AltezzaCella = 21;
            tabella1.Colonne.Add(new Tables.Colonna("Controvalore", "Controvalore (€)", larghezzaStringaControValore1, Tables.TipoAllineamento.DESTRA, false, 8, false));
            tabella1.Colonne.Add(new Tables.Colonna("ControvaloreProtetto", "Controvalore protetto (€)", larghezzaStringaControValoreProtetto2, Tables.TipoAllineamento.DESTRA, false, 8, false));
            tabella1.Colonne.Add(new Tables.Colonna("ContributoProtezioneColumn", "Contributo alla protezione (%)", larghezzaStringaContributo3, Tables.TipoAllineamento.SINISTRA, false, 8, false));

            tabella1.Draw(dataSourceTable, documentPDF, false);
            // The first table's height seeds the total; every later table adds its own height only
            // when it is drawn.
            altezzaTot = tabella1.AltezzaTabella;


            // SCHEMA RIORDINO

            DataView dataViewGraph = new DataView(tableDataSet.Tables["GraficoPiramide"]);
            dataViewGraph.Sort = "OrderNeedArea";
            dataViewGraph.RowFilter = "";
            // A second sorted copy that also keeps the numeric ContributoProtezione column, while
            // the table above shows the ContributoProtezioneColumn text.
            System.Data.DataTable dataTableGraph = dataViewGraph.ToTable(false, "AreaBisogno", "Controvalore", "ControvaloreProtetto", "ContributoProtezione", "ContributoProtezioneColumn");

            List<IValoriSerie> listaValori = new List<IValoriSerie>();
            List<IValoriSerie> listaValoriFull = new List<IValoriSerie>();

            IValoriSerie tmpValori;
            tmpValori = default(IValoriSerie);
            tmpValori.chiave = "ContributoProtezione";
            tmpValori.valore = decimal.MinValue;


            // One chart value per sorted row, in the same order as the table rows;
            // Convert.ToDecimal throws if a row's ContributoProtezione cannot be converted.
            foreach (System.Data.DataRow dataRow in dataTableGraph.Rows)
            {
                tmpValori.chiave = "ContributoProtezione";
                tmpValori.valore = Convert.ToDecimal(dataRow["ContributoProtezione"]);
                listaValori.Add(tmpValori);
            }

            tmpValori.chiave = "ContributoProtezione";
            tmpValori.valore = decimal.MinValue;

            // schema di contribuzione
            var dundasChartReportHeight = 21D * (tabella1.Datasource.Rows.Count + 0.55);
            var dundasChartReportWidth = 190D;
            var dundasChartReportPositionX = 365;


            IstoFarfallaS172 graph = new IstoFarfallaS172(dundasChartReportWidth, dundasChartReportHeight);
            graph.DocumentPDF = documentPDF;
            graph.PositionX = dundasChartReportPositionX;
            // The chart's top is set 12 points below the document's last position, the same
            // position the first table started from.
            graph.PositionY = Convert.ToInt32(documentPDF.getLastPos() + 12f);
                       
            //impostare l'asse orizzontale e contorni barre
            graph.AxisY_LineColor = true;
            graph.AxisY_Hide = false;
            graph.AxysX_Increment = Convert.ToDecimal(1);
            graph.AxisY_DashStyle = Dundas.Charting.WebControl.ChartDashStyle.Dash;



            SerieIstoFarfallaS172 serieContribuzioneAlProtetto;


            serieContribuzioneAlProtetto = new SerieIstoFarfallaS172();
            serieContribuzioneAlProtetto = new SerieIstoFarfallaS172();
            serieContribuzioneAlProtetto.Name = "Contributo";
            serieContribuzioneAlProtetto.Values = listaValori;
            
            // Position and size percentages inside the chart area; the negative top and sizes
            // above 100 push the plot area slightly outside the default bounds.
            serieContribuzioneAlProtetto.ElementPosition = new Dundas.Charting.WebControl.ElementPosition(1f, -5.5f, 110f, 107f);

            serieContribuzioneAlProtetto.AxisY_CustumizedByValues = true;
            serieContribuzioneAlProtetto.ReverseAxisY = false;
            // The axis maximum is the largest contribution in the list; Max would throw on an
            // empty list, but the two blank rows added earlier make sure the list always has
            // entries.
            serieContribuzioneAlProtetto.AxisY_MaximumValue = Convert.ToDouble(listaValori.Max(x => x.valore));
            serieContribuzioneAlProtetto.PixelPointWidth = 80;

            graph.SerieList.Add(serieContribuzioneAlProtetto);

            // The chart is drawn only after its single series has been added; the series list must
            // be filled before Draw.
            graph.Draw();

            // TABELLA RISORSE ALLOCATE ###############################################
            dataSourceTable = new Tables.DatiTabella();
            // Allocated-resource subtotals start a new DatiTabella; each later table also gets its
            // own instance, so their data never mix.
            dataSourceTable.table = tableDataSet.Tables["RisorseAllocate"];

            Presentation.Section.Tables.Tabella tabella2 = new Tables.Tabella();

            tabella2.X = documentPDF.getMargineLeft();
            // Y is placed below the first table plus the 30-point gap; the first table's height is
            // used because the running position is not read again between tables.
            tabella2.Y = documentPDF.getLastPos() + tabella1.AltezzaTabella + DistanzaTraSottosezioni;
            tabella2.AltezzaCella = 18;
            tabella2.SaltoPagina = false;
            tabella2.Datasource = dataSourceTable.table;
            tabella2.Colonne.Add(new Tables.Colonna("Descrizione", "", larghezzaStringaNecessitaCI, Tables.TipoAllineamento.SINISTRA, false, 8, true));
            tabella2.Colonne.Add(new Tables.Colonna("Controvalore", "", larghezzaStringaControValore1, Tables.TipoAllineamento.DESTRA, false, 8, true));
            tabella2.Colonne.Add(new Tables.Colonna("ControvaloreProtetto", "", larghezzaStringaControValoreProtetto2, Tables.TipoAllineamento.DESTRA, false, 8, true));
            tabella2.Colonne.Add(new Tables.Colonna("ContributoProtezione", "", larghezzaStringaContributo3, Tables.TipoAllineamento.SINISTRA, false, 8, true));          

            // The allocated table is drawn only when the RisorseNonAllocate table has rows;
            // otherwise it is skipped and altezzaTot is left unchanged.
            if (tableDataSet.Tables["RisorseNonAllocate"].Rows.Count > 0)
            {
                tabella2.Draw(dataSourceTable, documentPDF, false);

                altezzaTot += tabella2.AltezzaTabella;
            }

            // TABELLA Risorse non allocate
            dataSourceTable = new Tables.DatiTabella();
            dataSourceTable.table = tableDataSet.Tables["RisorseNonAllocate"];

            Presentation.Section.Tables.Tabella tabella3 = new Tables.Tabella();

            tabella3.X = documentPDF.getMargineLeft();
            // Each later Y adds the AltezzaTabella of every earlier table object, drawn or not, in
            // the order 2, 3, 4, 5, 7, 8, so the tables stack without overlapping.
            tabella3.Y = documentPDF.getLastPos() + tabella2.AltezzaTabella + tabella1.AltezzaTabella + DistanzaTraSottosezioni;
            
            tabella3.AltezzaCella = 18;
            tabella3.SaltoPagina = false;
            tabella3.Datasource = dataSourceTable.table;
            tabella3.Colonne.Add(new Tables.Colonna("Descrizione", "", larghezzaStringaNecessitaCI, Tables.TipoAllineamento.SINISTRA, false, 8, false));
            tabella3.Colonne.Add(new Tables.Colonna("Controvalore", "", larghezzaStringaControValore1, Tables.TipoAllineamento.DESTRA, false, 8, false));
            tabella3.Colonne.Add(new Tables.Colonna("ControvaloreProtetto", "", larghezzaStringaControValoreProtetto2, Tables.TipoAllineamento.DESTRA, false, 8, false));
            // A column with an empty field name keeps the fourth column's width blank, so the row
            // stays as wide as the other tables.
            tabella3.Colonne.Add(new Tables.Colonna("", "", larghezzaStringaContributo3, Tables.TipoAllineamento.SINISTRA, false, 8, false));

            // Unallocated resources are listed only when that table has rows.
            if (tableDataSet.Tables["RisorseNonAllocate"].Rows.Count > 0)
            {
                tabella3.Draw(dataSourceTable, documentPDF, false);
                altezzaTot += tabella3.AltezzaTabella;
            }

            // TABELLA RISORSETOT 
            dataSourceTable = new Tables.DatiTabella();
            dataSourceTable.table = tableDataSet.Tables["RisorseFinanziarie"];

            Presentation.Section.Tables.Tabella tabella4 = new Tables.Tabella();

            tabella4.X = documentPDF.getMargineLeft();
            // The financial-resources subtotal sits below the first three tables.
            tabella4.Y = documentPDF.getLastPos() + tabella2.AltezzaTabella + tabella3.AltezzaTabella + tabella1.AltezzaTabella + DistanzaTraSottosezioni;

            tabella4.SaltoPagina = false;
            tabella4.Datasource = dataSourceTable.table;
            tabella4.AltezzaCella = 18;
            tabella4.Colonne.Add(new Tables.Colonna("Descrizione", "", larghezzaStringaNecessitaCI, Tables.TipoAllineamento.SINISTRA, false, 8, true));
            tabella4.Colonne.Add(new Tables.Colonna("Controvalore", "", larghezzaStringaControValore1, Tables.TipoAllineamento.DESTRA, false, 8, true));
            tabella4.Colonne.Add(new Tables.Colonna("ControvaloreProtetto", "", larghezzaStringaControValoreProtetto2, Tables.TipoAllineamento.DESTRA, false, 8, true));
            tabella4.Colonne.Add(new Tables.Colonna("ContributoProtezione", "", larghezzaStringaContributo3, Tables.TipoAllineamento.SINISTRA, false, 8, true));


            // Taken together the clauses reduce to one rule: the row-count tests on
            // RisorseAllocate and RisorseNonAllocate cover every case, so the table is drawn
            // whenever PartiteViaggianti has rows, TotalNegativeCurrentAccountValue is negative or
            // TotalSelfNegCurrentAccountValue is negative. For example, allocated 3 rows,
            // unallocated 0 rows and a negative account total pass through the first clause.
            if ((tableDataSet.Tables["RisorseAllocate"].Rows.Count == 0 || tableDataSet.Tables["RisorseNonAllocate"].Rows.Count == 0) &&
                (tableDataSet.Tables["PartiteViaggianti"].Rows.Count > 0 ||
                dataThread.TotalNegativeCurrentAccountValue < 0 || dataThread.TotalSelfNegCurrentAccountValue < 0)
                || (tableDataSet.Tables["RisorseAllocate"].Rows.Count > 0 && tableDataSet.Tables["RisorseNonAllocate"].Rows.Count > 0 && tableDataSet.Tables["PartiteViaggianti"].Rows.Count > 0)
                || (tableDataSet.Tables["RisorseAllocate"].Rows.Count > 0 && tableDataSet.Tables["RisorseNonAllocate"].Rows.Count > 0 && dataThread.TotalNegativeCurrentAccountValue < 0)
                || (tableDataSet.Tables["RisorseAllocate"].Rows.Count > 0 && tableDataSet.Tables["RisorseNonAllocate"].Rows.Count > 0 && dataThread.TotalSelfNegCurrentAccountValue < 0))
            {
                tabella4.Draw(dataSourceTable, documentPDF, false);

                altezzaTot += tabella4.AltezzaTabella;
            }

            // TABELLA Conto Corrente

            dataSourceTable = new Tables.DatiTabella();
            dataSourceTable.table = tableDataSet.Tables["ContoCorrente"];

            Presentation.Section.Tables.Tabella tabella5 = new Tables.Tabella();
            // The current-account table is set up and drawn only when the total negative
            // current-account value is below zero; otherwise tabella5 stays empty but is still
            // summed into later Y positions.
            if (dataThread.TotalNegativeCurrentAccountValue < 0)
            {
                tabella5.X = documentPDF.getMargineLeft();
                tabella5.Y = documentPDF.getLastPos() + tabella2.AltezzaTabella + tabella3.AltezzaTabella + tabella4.AltezzaTabella + tabella1.AltezzaTabella + DistanzaTraSottosezioni;

                tabella5.SaltoPagina = false;
                tabella5.Datasource = dataSourceTable.table;
                tabella5.AltezzaCella = 18;
                tabella5.Colonne.Add(new Tables.Colonna("Descrizione", "", larghezzaStringaNecessitaCI, Tables.TipoAllineamento.SINISTRA, false, 8, false));
                tabella5.Colonne.Add(new Tables.Colonna("Controvalore", "", larghezzaStringaControValore1, Tables.TipoAllineamento.DESTRA, false, 8, false));
                tabella5.Colonne.Add(new Tables.Colonna("ControvaloreProtetto", "", larghezzaStringaControValoreProtetto2, Tables.TipoAllineamento.DESTRA, false, 8, false));
                tabella5.Colonne.Add(new Tables.Colonna("", "", larghezzaStringaContributo3, Tables.TipoAllineamento.SINISTRA, false, 8, false));


                tabella5.Draw(dataSourceTable, documentPDF, false);
                altezzaTot += tabella5.AltezzaTabella;
            }

            // TABELLA LineaSelf

            dataSourceTable = new Tables.DatiTabella();
            dataSourceTable.table = tableDataSet.Tables["LineaSelf"];

            Presentation.Section.Tables.Tabella tabella7 = new Tables.Tabella();
            // Same pattern for LineaSelf, triggered by a negative TotalSelfNegCurrentAccountValue.
            if (dataThread.TotalSelfNegCurrentAccountValue < 0)
            {
                tabella7.X = documentPDF.getMargineLeft();
                tabella7.Y = documentPDF.getLastPos() + tabella2.AltezzaTabella + tabella3.AltezzaTabella + tabella4.AltezzaTabella + tabella5.AltezzaTabella + tabella1.AltezzaTabella + DistanzaTraSottosezioni;

                tabella7.SaltoPagina = false;
                tabella7.Datasource = dataSourceTable.table;
                tabella7.AltezzaCella = 18;
                tabella7.Colonne.Add(new Tables.Colonna("Descrizione", "", larghezzaStringaNecessitaCI, Tables.TipoAllineamento.SINISTRA, false, 8, false));
                tabella7.Colonne.Add(new Tables.Colonna("Controvalore", "", larghezzaStringaControValore1, Tables.TipoAllineamento.DESTRA, false, 8, false));
                tabella7.Colonne.Add(new Tables.Colonna("ControvaloreProtetto", "", larghezzaStringaControValoreProtetto2, Tables.TipoAllineamento.DESTRA, false, 8, false));
                tabella7.Colonne.Add(new Tables.Colonna("", "", larghezzaStringaContributo3, Tables.TipoAllineamento.SINISTRA, false, 8, false));

                tabella7.Draw(dataSourceTable, documentPDF, false);
                altezzaTot += tabella7.AltezzaTabella;
            }

            // TABELLA PartiteViaggianti

            dataSourceTable = new Tables.DatiTabella();
            dataSourceTable.table = tableDataSet.Tables["PartiteViaggianti"];

            Presentation.Section.Tables.Tabella tabella8 = new Tables.Tabella();
            // PartiteViaggianti is drawn when its table has rows, one of the three triggers that
            // also decide whether tabella4 is drawn.
            if (dataSourceTable.table.Rows.Count > 0)
            {
                tabella8.X = documentPDF.getMargineLeft();
                tabella8.Y = documentPDF.getLastPos() + tabella2.AltezzaTabella + tabella3.AltezzaTabella + tabella4.AltezzaTabella + tabella5.AltezzaTabella + tabella7.AltezzaTabella + tabella1.AltezzaTabella + DistanzaTraSottosezioni;

                tabella8.SaltoPagina = false;
                tabella8.Datasource = dataSourceTable.table;
                tabella8.AltezzaCella = 18;
                tabella8.Colonne.Add(new Tables.Colonna("Descrizione", "", larghezzaStringaNecessitaCI, Tables.TipoAllineamento.SINISTRA, false, 8, false));
                tabella8.Colonne.Add(new Tables.Colonna("Controvalore", "", larghezzaStringaControValore1, Tables.TipoAllineamento.DESTRA, false, 8, false));
                tabella8.Colonne.Add(new Tables.Colonna("ControvaloreProtetto", "", larghezzaStringaControValoreProtetto2, Tables.TipoAllineamento.DESTRA, false, 8, false));
                tabella8.Colonne.Add(new Tables.Colonna("", "", larghezzaStringaContributo3, Tables.TipoAllineamento.SINISTRA, false, 8, false));

                tabella8.Draw(dataSourceTable, documentPDF, false);
                altezzaTot += tabella8.AltezzaTabella;
            }

            // TABELLA Totale Patrimonio
            dataSourceTable = new Tables.DatiTabella();
            dataSourceTable.table = tableDataSet.Tables["TotalePatrimonio"];

            // The total-assets table is always drawn, last in the stack, with table lines turned
            // on.
            Presentation.Section.Tables.Tabella tabella6 = new Tables.Tabella();
            tabella6.X = documentPDF.getMargineLeft();
            // Its Y sums every earlier table object in the order 2, 3, 4, 5, 7, 8, so it lands
            // below all of them.
            tabella6.Y = documentPDF.getLastPos() + tabella2.AltezzaTabella + tabella3.AltezzaTabella + tabella4.AltezzaTabella + tabella5.AltezzaTabella + tabella7.AltezzaTabella + tabella8.AltezzaTabella + tabella1.AltezzaTabella + DistanzaTraSottosezioni;

            tabella6.SaltoPagina = false;
            tabella6.Datasource = dataSourceTable.table;
            tabella6.AltezzaCella = 18;
            tabella6.LineeTabella = true;

            tabella6.Colonne.Add(new Tables.Colonna("Descrizione", "", larghezzaStringaNecessitaCI, Tables.TipoAllineamento.SINISTRA, true, 8, true));
            tabella6.Colonne.Add(new Tables.Colonna("Controvalore", "", larghezzaStringaControValore1, Tables.TipoAllineamento.DESTRA, true, 8, true));
            tabella6.Colonne.Add(new Tables.Colonna("ControvaloreProtetto", "", larghezzaStringaControValoreProtetto2, Tables.TipoAllineamento.DESTRA, true, 8, true));
            tabella6.Colonne.Add(new Tables.Colonna("ContributoProtezione", "", larghezzaStringaContributo3, Tables.TipoAllineamento.SINISTRA, false, 8, true));

            tabella6.Draw(dataSourceTable, documentPDF, false);

            altezzaTot += tabella6.AltezzaTabella;

            // sistemo il documento
            documentPDF.setLastPos(altezzaTot);

            // note linee protette
            string nota1_italian = getNota1(tableDataSet).Replace("$/Banca/$", dataThread.NomeRete);
          
            Presentation.Section.Tables.DatiTabella dataSourceTable1 = new Tables.DatiTabella();
            dataSourceTable1.table = tableDataSet.Tables["LineeProtetteNote"];

            // The same note is also added as a row to LineeProtetteNote, with an empty first value
            // and the text second, so the table must have at least these two columns.
            tableDataSet.Tables["LineeProtetteNote"].Rows.Add(new object[] { "", "(*) " + nota1_italian });

            // The note box starts 30 points above the new last position, is 510 wide like the
            // table columns, and uses Verdana at size 7.
            ceTe.DynamicPDF.PageElements.FormattedTextArea frmTxtAreaECheck = new ceTe.DynamicPDF.PageElements.FormattedTextArea("(*) " + nota1_italian, documentPDF.getMargineLeft(), documentPDF.getLastPos() - 30, 510, 50, new ceTe.DynamicPDF.FontFamily("pipp", PDFGenerator.Globals.OpenTypeFontVerdana, PDFGenerator.Globals.OpenTypeFontVerdanaB, PDFGenerator.Globals.OpenTypeFontVerdanaZ, PDFGenerator.Globals.OpenTypeFontVerdanaZ), 7, false);
            // The initial height of 50 is replaced by the height the text actually needs, so a
            // long note is not cut off.
            frmTxtAreaECheck.Height = frmTxtAreaECheck.GetRequiredHeight();
            frmTxtAreaECheck.Style.Paragraph.Align = ceTe.DynamicPDF.TextAlign.FullJustify;
            page.Elements.Add(frmTxtAreaECheck);

            documentPDF.setLastPos(50);

            // The section ends with the document's last position set to 0.
            documentPDF.setLastPos(0);
        }

        /// <summary>
        /// Builds the label used in the footnote, for example Linea "Alpha" and Contratto "12" give
        /// "Alpha - contratto 12"; the row must have both columns, and subclasses can override the
        /// format.
        /// </summary>
        public virtual string LineeProtetteTitolo(DataRow itemLinea)
        {
            return itemLinea["Linea"].ToString() + " - contratto " + itemLinea["Contratto"].ToString();
        }

        /// <summary>
        /// Splits LineeProtette rows into two groups by their Linea text, joins the labels of each
        /// group with " e ", and builds Italian sentences whose article and verb agree with the
        /// counts. The result still holds $/Banca/$ for the caller to replace, and is empty when no
        /// rows exist.
        /// </summary>
        public virtual string getNota1(DataSet ds)
        {
            int processate = 0;
            int protocolloBlueWhiteProcessate = 0;
            int protocolloSintonia = 0;
            int protocolloBlueWhiteProtette = 0;

            string primaParteBlue = string.Empty;

            string testo1 = string.Empty;
            string openingSentence = string.Empty;
            string testo5 = string.Empty;
            string returnstring = string.Empty;
            string checktesto3Blue = string.Empty;
            foreach (DataRow item in ds.Tables["LineeProtette"].Rows)
            {
                // IndexOf returns -1 when the text is absent and 0 when it starts the name, so
                // only an occurrence after the first character sends the row to the
                // protocolloSintonia group.
                if (item["Linea"].ToString().IndexOf("Sintonia") <= 0)
                {

                    // The first label in the testo1 group is written without a separator; each
                    // later one is prefixed with " e ", giving for example "\"A - contratto 1\" e
                    // \"B - contratto 2\"".
                    if (processate > 0)
                    {
                        testo1 += " e \"" + LineeProtetteTitolo(item) + "\"";

                        // Within the testo1 group, names that contain either marker after position
                        // 0 are also collected in checktesto3Blue and counted, for the closing
                        // sentence about the protected value.
                        if (item["Linea"].ToString().IndexOf("Blue") > 0 || item["Linea"].ToString().IndexOf("White") > 0)
                        {
                            checktesto3Blue += " e \"" + LineeProtetteTitolo(item) + "\"";
                            protocolloBlueWhiteProtette++;
                        }

                    }
                    else
                    {
                        testo1 += "\"" + LineeProtetteTitolo(item) + "\"";
                        if (item["Linea"].ToString().IndexOf("Blue") > 0 || item["Linea"].ToString().IndexOf("White") > 0)
                        {
                            checktesto3Blue += "\"" + LineeProtetteTitolo(item) + "\"";
                            protocolloBlueWhiteProtette++;
                        }
                    }
                    processate++;
                }
                else
                {
                    // Same joining rule for the protocolloSintonia group, kept in testo5.
                    if (protocolloSintonia > 0)
                    {
                        testo5 += " e \"" + LineeProtetteTitolo(item) + "\"";
                    }
                    else
                    {
                        testo5 += "\"" + LineeProtetteTitolo(item) + "\"";
                    }

                    protocolloSintonia++;
                }
            }
            // The opening sentence is built only when at least one row fell into the testo1 group.
            if (processate > 0)
            {
                // With protocolloBlueWhiteProcessate left at 0, the switch value equals
                // processate: one line gives the singular "La linea protetta", two or more give
                // "Le linee protette".
                switch (processate + protocolloBlueWhiteProcessate)
                {
                    case 0:
                        openingSentence = "La linea protetta ";
                        openingSentence += testo1;
                        break;
                    case 1:
                        openingSentence = "La linea protetta ";
                        openingSentence += testo1;
                        break;
                    default:
                        openingSentence = "Le linee protette ";
                        openingSentence += testo1;
                        break;
                }
                string secondPartOfFMV_Rule1 = " che lei detiene presso $/Banca/$, $/s/$ ";
                // At 0 this switch appends the shared suffix, which carries the $/Banca/$ and
                // $/s/$ placeholders, after the list of line labels.
                switch (protocolloBlueWhiteProcessate)
                {
                    case 0:
                        openingSentence += secondPartOfFMV_Rule1;
                        break;
                    case 1:
                        if (protocolloBlueWhiteProcessate > 0)
                        {
                            openingSentence = "I fondi ";
                            openingSentence = openingSentence + ", " + primaParteBlue + secondPartOfFMV_Rule1;
                        }
                        else
                        {
                            openingSentence = "Il fondo ";
                            openingSentence = openingSentence + primaParteBlue + secondPartOfFMV_Rule1;
                        }
                        break;
                    default:
                        if (protocolloBlueWhiteProcessate > 0)
                        {
                            openingSentence = "I fondi ";
                            openingSentence = openingSentence + ", " + primaParteBlue + secondPartOfFMV_Rule1;
                        }
                        else
                        {
                            openingSentence = "Il fondo ";
                            openingSentence = openingSentence + primaParteBlue + secondPartOfFMV_Rule1;
                        }
                        break;
                }
                // $/s/$ becomes the verb in agreement with the count: for example 2 lines give "
                // prevedono ", 1 line gives " prevede ".
                if ((processate + protocolloBlueWhiteProcessate) > 1)
                {
                    openingSentence = openingSentence.Replace("$/s/$", " prevedono ");
                }
                else
                {
                    openingSentence = openingSentence.Replace("$/s/$", " prevede ");
                }
                // Without a trailing period when a second-group sentence will follow, since that
                // sentence continues the same one with a comma.
                if (protocolloSintonia > 0)
                {
                    openingSentence += " una protezione del capitale pari all’80% del controvalore massimo raggiunto dalla data di partenza";
                }
                else
                {
                    openingSentence += " una protezione del capitale pari all’80% del controvalore massimo raggiunto dalla data di partenza.";
                }
            }

            // If both groups exist, the 85% sentence is chained with ", altresì la "; if only the
            // protocolloSintonia group exists, the text starts directly with "La "; with neither,
            // nothing is added here.
            if (processate > 0 && protocolloSintonia > 0)
            {
                openingSentence = openingSentence + ", altresì la " + testo5 + " che lei detiene presso $/Banca/$ prevede una protezione del capitale pari all’85% del controvalore investito sul contratto.";
            }
            else if (protocolloSintonia > 0)
                openingSentence = openingSentence + "La " + testo5 + " che lei detiene presso $/Banca/$ prevede una protezione del capitale pari all’85% del controvalore investito sul contratto.";

            // Counts the lines that the closing sentence mentions: marked lines of the first group
            // plus all lines of the second group.
            int processo = protocolloBlueWhiteProtette + protocolloSintonia;
            if (processo > 0)
            {
                returnstring = " Il \"controvalore protetto\"";
                // One mentioned line takes the singular " della "; more than one takes " delle ".
                if (processo == 1)
                {
                    returnstring += " della ";
                }
                else
                {
                    returnstring += " delle ";
                }
                // The second-group labels come first, then the marked first-group labels, joined
                // by " e " only when both are present.
                if (protocolloSintonia > 0)
                {
                    returnstring += testo5;
                }
                if (protocolloBlueWhiteProtette > 0)
                {
                    if (protocolloSintonia > 0)
                    {

                        returnstring = returnstring + " e " + checktesto3Blue;

                    }
                    else
                    {
                        returnstring += checktesto3Blue;
                    }
                }

                // The closing sentence is appended to the opening one, so the returned text is a
                // single string that writeSezione prefixes with "(*) ".
                returnstring += " è stato distribuito sulle aree di bisogno sulla base del peso percentuale ";
                returnstring += "del controvalore del singolo fondo, rispetto al controvalore complessivo della linea, disponibile al momento della produzione ";
                returnstring += "del report.";
                openingSentence += returnstring;
            }
            return openingSentence;
        }
        
        
    }
}
