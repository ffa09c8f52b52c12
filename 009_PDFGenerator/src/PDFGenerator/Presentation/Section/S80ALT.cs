/*
 * Renders one report section into the shared PDF document. It draws a header text and a pyramid
 * graphic, then a vertical stack of phase tables built from named tables of a DataSetS80ALT. Over
 * the phase columns it adds a rounded rectangle and arrow images, and it ends with a note table of
 * asterisk footnotes. writeSezione is the single entry point, and it keeps two running offsets:
 * startPositionTable says where the next table starts, and posDecorationTable sums the drawn table
 * heights that size the rectangle. Each table gets a Descrizione column plus one column for each
 * of fase1..fase3 whose value in the table's first row is non-empty, and optional tables are
 * skipped when every phase holds only a placeholder. The drawing order matters because each
 * table's Y comes from the heights of the tables drawn before it.
 */
using System;
using System.Linq;
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer.DataSection;
using System.Data;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using GardaZa.Utilities;
using System.Reflection;


namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Section renderer called through ISezione; all drawing happens in writeSezione, and the only
    /// state it reads from the instance is the introductory text.
    /// </summary>
    public class S80ALT : ISezione
    {
        private string _testotitolo;
        /// <summary>
        /// Backing field read directly by writeSezione for the chapter header, so it must be set
        /// through TestoIntroduttivo before that call.
        /// </summary>
        private string _testointroduttivo;

        public string TestoIntroduttivo
        {
            get { return _testointroduttivo; }
            set { _testointroduttivo = value; }
        }	
        
        public string TestoTitolo
        {
            get { return _testotitolo; }
            set { _testotitolo = value; }
        }

        public void setTitolo(string label)
        {
            Titolo = label;
        }

        string Titolo = string.Empty;

        /// <summary>
        /// Draws the whole section into dataThread.DocumentPDF. dataThread.Data.DatiSezione must be
        /// a DataSetS80ALT. Each table it reads by name must exist and have at least one row,
        /// because only Rows[0] is read; an absent table yields null from Tables[...] and an empty
        /// one makes Rows[0] throw.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF d = dataThread.DocumentPDF;
            DatiTabella dati;

            // A direct cast, so a section data object of any other type throws
            // InvalidCastException here before anything is drawn.
            BusinessLayer.DataSection.DataSetS80ALT dsS80ALT = (BusinessLayer.DataSection.DataSetS80ALT)dataThread.Data.DatiSezione;
                 
            dati = new DatiTabella();
            dati.table = dsS80ALT.Tables["GraficoPiramide"];
            // DataColumnCollection returns null for an unknown name, so reading Caption here
            // throws unless GraficoPiramide has Fase1, Fase2 and Fase3 columns.
            string col1 = dati.table.Columns["Fase1"].Caption;
            string col2 = dati.table.Columns["Fase2"].Caption;
            string col3 = dati.table.Columns["Fase3"].Caption;

            // When checkMargin(130) reports true, a new page is started before the header and
            // pyramid are drawn.
            if (d.checkMargin(130))
                d.addPage();

            d.setLastPos(-40);

            // The header text comes from the backing field of TestoIntroduttivo; it is drawn at
            // width 520 with size 8.
            d.setChapterHeader(this._testointroduttivo, 0, 520, 8);

            //piramide
            DataRow rowPiramide;
            float startPositionTable = 0.0f;
            float posDecorationTable = 0.0f;
            // Phase columns take fixed widths and Descrizione takes what is left of 512; with all
            // three phases present the fixed widths sum to 410, leaving 102.
            int widthDescription = 0;
            int widthFase1 = 130;
            int widthFase2 = 150;
            int widthFase3 = 130;
            // Holds the width of the last phase column added to the graph table, in DataTable
            // column order. It later sets both the x position and the width of the rounded
            // rectangle.
            int applyWidth = 0;
            
            Piramide p = new Piramide();
            // The pyramid is drawn first, and the document's last position after it becomes the Y
            // of the graph table.
            p.writeSezione(d);

            startPositionTable = d.getLastPos();

            // Counts the phases shown in the graph table; the switch near the end uses it to
            // decide how many arrow images to place.
            int phaseCounter = 0;
            //Graph TABLE
            dati = new DatiTabella();
            dati.table = dsS80ALT.Tables["GraficoPiramide"];
            // Column visibility for the graph table is decided from this first row alone; later
            // tables reuse this variable for their own first rows.
            rowPiramide = dati.table.Rows[0];

            Tabella tPiramide = new Tabella();
            tPiramide.LineeTabella = false;
            tPiramide.Y = startPositionTable;
            tPiramide.X = d.getMargineLeft();
            tPiramide.Header = true;
            tPiramide.HeaderFont = 8;
            tPiramide.SaltoPagina = false;
            tPiramide.Datasource = dati.table;
            // Cell height 30 is set only on this table; the tables below keep the Tabella default.
            tPiramide.AltezzaCella = 30;

            //prima calcolo le widths
          
            widthDescription = 512;

            // Phase columns are matched case-insensitively by name. A phase is included only when
            // its row-0 value is non-empty, and DBNull also renders as empty. Example: fase1 "10"
            // and fase2 "20" with fase3 empty gives columns of 130 and 150, a Descrizione of
            // 512-280 = 232, applyWidth 150 and phaseCounter 2.
            foreach (DataColumn c in tPiramide.Datasource.Columns)
            {
                if (c.ColumnName.ToLower() == "fase1" && rowPiramide["fase1"].ToString() != string.Empty)
                {
                    widthDescription = widthDescription - widthFase1;
                    // Overwritten at each phase added, so after the loop it reflects only the last
                    // visible phase column.
                    applyWidth = widthFase1;
                    tPiramide.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase1, TipoAllineamento.DESTRA, false, 8, false));
                    phaseCounter++;
                }
                if (c.ColumnName.ToLower() == "fase2" && rowPiramide["fase2"].ToString() != string.Empty)
                {
                    widthDescription = widthDescription - widthFase2;
                    applyWidth = widthFase2;
                    tPiramide.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase2, TipoAllineamento.DESTRA, false, 8, false));
                    phaseCounter++;
                }
                if (c.ColumnName.ToLower() == "fase3" && rowPiramide["fase3"].ToString() != string.Empty)
                {
                    widthDescription = widthDescription - widthFase3;
                    applyWidth = widthFase3;
                    tPiramide.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase3, TipoAllineamento.DESTRA, false, 8, false));
                    phaseCounter++;
                }
            }

            // Inserted at index 0 after the loop because its width is known only once every
            // visible phase width has been subtracted, and it must stay the leftmost column.
            tPiramide.Colonne.Insert(0, new Colonna("Descrizione", "", widthDescription, TipoAllineamento.SINISTRA, false, 8, false));
            tPiramide.Draw(dati, d, false);
            // startPositionTable advances by the table height, and posDecorationTable, which
            // started at 0, collects only table heights; the extra 40 below widens the gap before
            // the next table without enlarging the rectangle.
            startPositionTable = startPositionTable + tPiramide.AltezzaTabella;
            posDecorationTable = posDecorationTable + tPiramide.AltezzaTabella;
            startPositionTable = startPositionTable + 40;

            //TABLE RISORSE DA ERARIO ALLOCATE E ALLOCATE
            rowPiramide = dsS80ALT.Tables["RisorseAllocate"].Rows[0];
            
            // An empty cell (DBNull also renders as empty text) marks an absent phase, and "0,00"
            // is the formatted zero amount. && binds tighter than ||, so each phase is tested as a
            // pair, and the block runs when any phase holds something other than those two
            // strings. The test reads the RisorseAllocate row it then draws; the unallocated
            // table below uses the same test on its own row.
            if (rowPiramide["fase1"].ToString() != "0,00" && rowPiramide["fase1"].ToString() != string.Empty ||
                rowPiramide["fase2"].ToString() != "0,00" && rowPiramide["fase2"].ToString() != string.Empty ||
                rowPiramide["fase3"].ToString() != "0,00" && rowPiramide["fase3"].ToString() != string.Empty)
            {
                dati = new DatiTabella();
                dati.table = dsS80ALT.Tables["RisorseAllocate"];
                // Re-reads the same first row so that column visibility in this table follows its
                // own data, not the graph row.
                rowPiramide = dati.table.Rows[0];

                Tabella tRisorseErario = new Tabella();
                tRisorseErario.X = d.getMargineLeft();
                tRisorseErario.Y = startPositionTable;
                tRisorseErario.Header = false;
                tRisorseErario.SaltoPagina = false;
                tRisorseErario.Datasource = dati.table;
   
               //prima calcolo le widths
                widthDescription = 512;
               
                foreach (DataColumn c in tRisorseErario.Datasource.Columns)
                {
                    if (c.ColumnName.ToLower() == "fase1" && rowPiramide["fase1"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase1;
                        // The last Colonna argument is true in this table, as in the
                        // financial-resources and total tables, and false in the others.
                        tRisorseErario.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase1, TipoAllineamento.DESTRA, false, 8, true));
                    }
                    if (c.ColumnName.ToLower() == "fase2" && rowPiramide["fase2"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase2;
                        tRisorseErario.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase2, TipoAllineamento.DESTRA, false, 8, true));
                    }
                    if (c.ColumnName.ToLower() == "fase3" && rowPiramide["fase3"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase3;
                        tRisorseErario.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase3, TipoAllineamento.DESTRA, false, 8, true));
                    }
                }
                // Same width rule as the graph table: 512 minus the widths of the visible phases.
                tRisorseErario.Colonne.Insert(0, new Colonna("Descrizione", "", widthDescription, TipoAllineamento.SINISTRA, false, 8, true));
                tRisorseErario.Draw(dati, d, false);

                // Only drawn tables move the offsets, so a skipped table leaves no gap.
                startPositionTable = startPositionTable + tRisorseErario.AltezzaTabella;
                posDecorationTable = posDecorationTable + tRisorseErario.AltezzaTabella;
            }

            // The unallocated-resources row is tested with the same empty-or-"0,00" rule before
            // its table is drawn.
            rowPiramide = dsS80ALT.Tables["RisorseNonAllocate"].Rows[0];

            if (rowPiramide["fase1"].ToString() != "0,00" && rowPiramide["fase1"].ToString() != string.Empty ||
                rowPiramide["fase2"].ToString() != "0,00" && rowPiramide["fase2"].ToString() != string.Empty ||
                rowPiramide["fase3"].ToString() != "0,00" && rowPiramide["fase3"].ToString() != string.Empty)
            {
                //table RISORSE NON ALLOCATE
                dati = new DatiTabella();
                dati.table = dsS80ALT.Tables["RisorseNonAllocate"];
                // Column visibility again comes from this table's own first row.
                rowPiramide = dati.table.Rows[0];

                Tabella tRisorseNonAllocate = new Tabella();
                tRisorseNonAllocate.X = d.getMargineLeft();
                tRisorseNonAllocate.Y = startPositionTable;
                tRisorseNonAllocate.Header = false;
                tRisorseNonAllocate.SaltoPagina = false;
                tRisorseNonAllocate.Datasource = dati.table;


                //prima calcolo le widths
                widthDescription = 512;

                foreach (DataColumn c in tRisorseNonAllocate.Datasource.Columns)
                {
                    if (c.ColumnName.ToLower() == "fase1" && rowPiramide["fase1"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase1;
                        tRisorseNonAllocate.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase1, TipoAllineamento.DESTRA, false, 8, false));
                    }
                    if (c.ColumnName.ToLower() == "fase2" && rowPiramide["fase2"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase2;
                        tRisorseNonAllocate.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase2, TipoAllineamento.DESTRA, false, 8, false));
                    }
                    if (c.ColumnName.ToLower() == "fase3" && rowPiramide["fase3"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase3;
                        tRisorseNonAllocate.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase3, TipoAllineamento.DESTRA, false, 8, false));
                    }
                }
                // Descrizione goes first with the remaining width; the last argument is false
                // here, unlike the allocated table.
                tRisorseNonAllocate.Colonne.Insert(0, new Colonna("Descrizione", "", widthDescription, TipoAllineamento.SINISTRA, false, 8, false));
                tRisorseNonAllocate.Draw(dati, d, false);

                // Advances both offsets by this table's height.
                startPositionTable = startPositionTable + tRisorseNonAllocate.AltezzaTabella;
                posDecorationTable = posDecorationTable + tRisorseNonAllocate.AltezzaTabella;
            }

            //TABLES RISORSE FINANZIARIE
            DataRow rowContoCorrente;
            // The three detail rows are read once here so that a single combined test can decide
            // whether the financial-resources summary table appears at all.
            DataRow rowLineaSelfNeg;
            DataRow rowOperazioni;

            
            rowContoCorrente = dsS80ALT.Tables["ContoCorrente"].Rows[0];
            rowLineaSelfNeg = dsS80ALT.Tables["LineaSelfNeg"].Rows[0];
            rowOperazioni = dsS80ALT.Tables["OperazioniInCorso"].Rows[0];

            // ContoCorrente and LineaSelfNeg treat "-" as their no-value marker, while
            // OperazioniInCorso uses "0,00". The summary table is drawn when any phase of any of
            // the three rows holds something other than its marker or an empty string. This test
            // reads the detail rows, not the RisorseFinanziarie row that is then drawn.
            if (rowContoCorrente["fase1"].ToString() != "-" && rowContoCorrente["fase1"].ToString() != string.Empty ||
                rowContoCorrente["fase2"].ToString() != "-" && rowContoCorrente["fase2"].ToString() != string.Empty ||
                rowContoCorrente["fase3"].ToString() != "-" && rowContoCorrente["fase3"].ToString() != string.Empty ||
                rowOperazioni["fase1"].ToString() != "0,00" && rowOperazioni["fase1"].ToString() != string.Empty ||
                rowOperazioni["fase2"].ToString() != "0,00" && rowOperazioni["fase2"].ToString() != string.Empty ||
                rowOperazioni["fase3"].ToString() != "0,00" && rowOperazioni["fase3"].ToString() != string.Empty ||
                rowLineaSelfNeg["fase1"].ToString() != "-" && rowLineaSelfNeg["fase1"].ToString() != string.Empty ||
                rowLineaSelfNeg["fase2"].ToString() != "-" && rowLineaSelfNeg["fase2"].ToString() != string.Empty ||
                rowLineaSelfNeg["fase3"].ToString() != "-" && rowLineaSelfNeg["fase3"].ToString() != string.Empty)
            {
                dati = new DatiTabella();
                dati.table = dsS80ALT.Tables["RisorseFinanziarie"];
                // Which phase columns appear in the summary table depends on the emptiness of
                // RisorseFinanziarie's own first row, even though the decision to draw it came
                // from the detail rows.
                rowPiramide = dati.table.Rows[0];

                Tabella tRisorseFinanziarie = new Tabella();
                tRisorseFinanziarie.X = d.getMargineLeft();
                tRisorseFinanziarie.Y = startPositionTable;
                tRisorseFinanziarie.Header = false;
                tRisorseFinanziarie.SaltoPagina = false;
                tRisorseFinanziarie.Datasource = dati.table;

                //prima calcolo le widths
                widthDescription = 512;

                foreach (DataColumn c in tRisorseFinanziarie.Datasource.Columns)
                {
                    if (c.ColumnName.ToLower() == "fase1" && rowPiramide["fase1"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase1;
                        tRisorseFinanziarie.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase1, TipoAllineamento.DESTRA, false, 8, true));
                    }
                    if (c.ColumnName.ToLower() == "fase2" && rowPiramide["fase2"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase2;
                        tRisorseFinanziarie.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase2, TipoAllineamento.DESTRA, false, 8, true));
                    }
                    if (c.ColumnName.ToLower() == "fase3" && rowPiramide["fase3"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase3;
                        tRisorseFinanziarie.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase3, TipoAllineamento.DESTRA, false, 8, true));
                    }
                }
                tRisorseFinanziarie.Colonne.Insert(0, new Colonna("Descrizione", "", widthDescription, TipoAllineamento.SINISTRA, false, 8, true));
                tRisorseFinanziarie.Draw(dati, d, false);

                // Both offsets move down by the summary table's height.
                startPositionTable = startPositionTable + tRisorseFinanziarie.AltezzaTabella;
                posDecorationTable = posDecorationTable + tRisorseFinanziarie.AltezzaTabella;
            }

            //TABLE CONTO CORRENTE
            rowContoCorrente = dsS80ALT.Tables["ContoCorrente"].Rows[0];

            // The current-account table has its own test, using "-" as the placeholder, and is
            // drawn independently of whether the summary table above was drawn.
            if (rowContoCorrente["fase1"].ToString() != "-" && rowContoCorrente["fase1"].ToString() != string.Empty ||
                rowContoCorrente["fase2"].ToString() != "-" && rowContoCorrente["fase2"].ToString() != string.Empty ||
                rowContoCorrente["fase3"].ToString() != "-" && rowContoCorrente["fase3"].ToString() != string.Empty)
            {
                dati = new DatiTabella();
                dati.table = dsS80ALT.Tables["ContoCorrente"];
                // Visibility of each phase column follows this row's emptiness only; a "-" value
                // still gets a column.
                rowPiramide = dati.table.Rows[0];

                Tabella tContoCorrente = new Tabella();
                tContoCorrente.X = d.getMargineLeft();
                tContoCorrente.Y = startPositionTable;
                tContoCorrente.Header = false;
                tContoCorrente.SaltoPagina = false;
                tContoCorrente.Datasource = dati.table;

                //prima calcolo le widths
                widthDescription = 512;

                foreach (DataColumn c in tContoCorrente.Datasource.Columns)
                {
                    if (c.ColumnName.ToLower() == "fase1" && rowPiramide["fase1"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase1;
                        tContoCorrente.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase1, TipoAllineamento.DESTRA, false, 8, false));
                    }
                    if (c.ColumnName.ToLower() == "fase2" && rowPiramide["fase2"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase2;
                        tContoCorrente.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase2, TipoAllineamento.DESTRA, false, 8, false));
                    }
                    if (c.ColumnName.ToLower() == "fase3" && rowPiramide["fase3"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase3;
                        tContoCorrente.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase3, TipoAllineamento.DESTRA, false, 8, false));
                    }
                }
                tContoCorrente.Colonne.Insert(0, new Colonna("Descrizione", "", widthDescription, TipoAllineamento.SINISTRA, false, 8, false));
                tContoCorrente.Draw(dati, d, false);

                // Both offsets move down by this table's height.
                startPositionTable = startPositionTable + tContoCorrente.AltezzaTabella;
                posDecorationTable = posDecorationTable + tContoCorrente.AltezzaTabella;
            }

            //TABLE LINEA SELF NEG
            rowLineaSelfNeg = dsS80ALT.Tables["LineaSelfNeg"].Rows[0];

            // The same "-" placeholder rule decides whether the LineaSelfNeg table is drawn.
            if (rowLineaSelfNeg["fase1"].ToString() != "-" && rowLineaSelfNeg["fase1"].ToString() != string.Empty ||
                rowLineaSelfNeg["fase2"].ToString() != "-" && rowLineaSelfNeg["fase2"].ToString() != string.Empty ||
                rowLineaSelfNeg["fase3"].ToString() != "-" && rowLineaSelfNeg["fase3"].ToString() != string.Empty)
            {
                dati = new DatiTabella();
                dati.table = dsS80ALT.Tables["LineaSelfNeg"];
                rowPiramide = dati.table.Rows[0];

                Tabella tLineaSelfNeg = new Tabella();
                tLineaSelfNeg.X = d.getMargineLeft();
                tLineaSelfNeg.Y = startPositionTable;
                tLineaSelfNeg.Header = false;
                tLineaSelfNeg.SaltoPagina = false;
                tLineaSelfNeg.Datasource = dati.table;
                // This is the only phase table drawn with both the closing line and the inner
                // lines turned off.
                tLineaSelfNeg.LineaFineTabella = false;
                tLineaSelfNeg.LineeTabella = false;

                //prima calcolo le widths
                widthDescription = 512;

                foreach (DataColumn c in tLineaSelfNeg.Datasource.Columns)
                {
                    if (c.ColumnName.ToLower() == "fase1" && rowPiramide["fase1"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase1;
                        tLineaSelfNeg.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase1, TipoAllineamento.DESTRA, false, 8, false));
                    }
                    if (c.ColumnName.ToLower() == "fase2" && rowPiramide["fase2"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase2;
                        tLineaSelfNeg.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase2, TipoAllineamento.DESTRA, false, 8, false));
                    }
                    if (c.ColumnName.ToLower() == "fase3" && rowPiramide["fase3"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase3;
                        tLineaSelfNeg.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase3, TipoAllineamento.DESTRA, false, 8, false));
                    }
                }
                tLineaSelfNeg.Colonne.Insert(0, new Colonna("Descrizione", "", widthDescription, TipoAllineamento.SINISTRA, false, 8, false));
                tLineaSelfNeg.Draw(dati, d, false);

                // Both offsets move down by this table's height.
                startPositionTable = startPositionTable + tLineaSelfNeg.AltezzaTabella;
                posDecorationTable = posDecorationTable + tLineaSelfNeg.AltezzaTabella;
            }

            //TABLE OPERAZIONI IN CORSO
            rowOperazioni = dsS80ALT.Tables["OperazioniInCorso"].Rows[0];

            // Operations in progress use "0,00" as the placeholder, like the resource tables.
            if (rowOperazioni["fase1"].ToString() != "0,00" && rowOperazioni["fase1"].ToString() != string.Empty ||
                rowOperazioni["fase2"].ToString() != "0,00" && rowOperazioni["fase2"].ToString() != string.Empty ||
                rowOperazioni["fase3"].ToString() != "0,00" && rowOperazioni["fase3"].ToString() != string.Empty)
            {

                dati = new DatiTabella();
                dati.table = dsS80ALT.Tables["OperazioniInCorso"];
                // Column visibility follows this table's own first row.
                rowPiramide = dati.table.Rows[0];

                Tabella tOperazioniInCorso = new Tabella();
                tOperazioniInCorso.X = d.getMargineLeft();
                tOperazioniInCorso.Y = startPositionTable;
                tOperazioniInCorso.Header = false;
                tOperazioniInCorso.SaltoPagina = false;
                tOperazioniInCorso.Datasource = dati.table;

                //prima calcolo le widths
                widthDescription = 512;

                foreach (DataColumn c in tOperazioniInCorso.Datasource.Columns)
                {
                    if (c.ColumnName.ToLower() == "fase1" && rowPiramide["fase1"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase1;
                        tOperazioniInCorso.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase1, TipoAllineamento.DESTRA, false, 8, false));
                    }
                    if (c.ColumnName.ToLower() == "fase2" && rowPiramide["fase2"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase2;
                        tOperazioniInCorso.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase2, TipoAllineamento.DESTRA, false, 8, false));
                    }
                    if (c.ColumnName.ToLower() == "fase3" && rowPiramide["fase3"].ToString() != string.Empty)
                    {
                        widthDescription = widthDescription - widthFase3;
                        tOperazioniInCorso.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase3, TipoAllineamento.DESTRA, false, 8, false));
                    }
                }
                tOperazioniInCorso.Colonne.Insert(0, new Colonna("Descrizione", "", widthDescription, TipoAllineamento.SINISTRA, false, 8, false));
                tOperazioniInCorso.Draw(dati, d, false);
                
                // Both offsets move down by this table's height.
                startPositionTable = startPositionTable + tOperazioniInCorso.AltezzaTabella;
                posDecorationTable = posDecorationTable + tOperazioniInCorso.AltezzaTabella;
            }


            
            // The totals table has no placeholder test and is drawn on every call.
            dati = new DatiTabella();
            dati.table = dsS80ALT.Tables["DatiTotale"];
            // Phase columns still depend on row-0 emptiness, using the same width rule as the
            // tables above.
            rowPiramide = dsS80ALT.Tables["DatiTotale"].Rows[0];
            
            Tabella tablefinale = new Tabella();
            tablefinale.X = d.getMargineLeft();
            tablefinale.Y = startPositionTable;
            tablefinale.Header = false;
            tablefinale.SaltoPagina = false;
            tablefinale.Datasource = dati.table;

            //prima calcolo le widths
            widthDescription = 512;

            foreach (DataColumn c in tablefinale.Datasource.Columns)
            {
                if (c.ColumnName.ToLower() == "fase1" && rowPiramide["fase1"].ToString() != string.Empty)
                {
                    widthDescription = widthDescription - widthFase1;
                    // Only this table passes true as the fifth Colonna argument, for both the
                    // phase columns and Descrizione.
                    tablefinale.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase1, TipoAllineamento.DESTRA, true, 8, true));
                }
                if (c.ColumnName.ToLower() == "fase2" && rowPiramide["fase2"].ToString() != string.Empty)
                {
                    widthDescription = widthDescription - widthFase2;
                    tablefinale.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase2, TipoAllineamento.DESTRA, true, 8, true));
                }
                if (c.ColumnName.ToLower() == "fase3" && rowPiramide["fase3"].ToString() != string.Empty)
                {
                    widthDescription = widthDescription - widthFase3;
                    tablefinale.Colonne.Add(new Colonna(c.ColumnName, c.Caption, widthFase3, TipoAllineamento.DESTRA, true, 8, true));
                }
            }
            tablefinale.Colonne.Insert(0, new Colonna("Descrizione", "", widthDescription, TipoAllineamento.SINISTRA, true, 8, true));
            tablefinale.Draw(dati, d, false);

            // Both offsets move down by the totals table's height.
            startPositionTable = startPositionTable + tablefinale.AltezzaTabella;
            posDecorationTable = posDecorationTable + tablefinale.AltezzaTabella;

            
            //TABLE RIGHE DOPO dati totale
            int widthRows = 512;
            // Trailing-row widths differ from the tables above: 73, 150 and 130 sum to 353,
            // leaving 512-353 = 159 for Descrizione when all three phases appear.
            int width5 = 73; 
            int width6 = 150; 
            int width7 = 130; 
            // Set only when the fase3 value is visible; it lengthens the rectangle by 14 so that
            // it covers the extra line.
            bool addExtraLine = false;
            float distance = 0.0f;

            // Counts visible phase values in the trailing row; the Descrizione column is added
            // only when this is above 0.
            int rowsNumber = 0;
            dati = new DatiTabella();
            dati.table = dsS80ALT.Tables["RigheDopoDatiTotale"];
            rowPiramide = dsS80ALT.Tables["RigheDopoDatiTotale"].Rows[0];



            Tabella tRigheDopoDatiTotale = new Tabella();
            tRigheDopoDatiTotale.X = d.getMargineLeft();
            tRigheDopoDatiTotale.Y = startPositionTable;
            tRigheDopoDatiTotale.Header = false;
            tRigheDopoDatiTotale.SaltoPagina = false;
            tRigheDopoDatiTotale.Datasource = dati.table;

            //prima calcolo le widths
            foreach (DataColumn c in tRigheDopoDatiTotale.Datasource.Columns)
            {
            
                // A non-empty phase always reserves its width. The literal value "notvisible"
                // swaps in a blank placeholder column, so the space stays but nothing is shown and
                // the phase is not counted.
                if (c.ColumnName.ToLower() == "fase1" && rowPiramide["fase1"].ToString() != string.Empty)
                {                                        
                    widthRows = widthRows - width5;
                    if (rowPiramide["fase1"].ToString().Equals("notvisible"))
                    {
                        // Placeholder column with an empty caption and the same width, so the
                        // columns to its right keep their x positions.
                        tRigheDopoDatiTotale.Colonne.Add(new Colonna("Fase1BlankValue", string.Empty, width5, TipoAllineamento.DESTRA, false, 8, false));
                    }
                    else
                    {
                        rowsNumber++;
                        tRigheDopoDatiTotale.Colonne.Add(new Colonna(c.ColumnName, c.Caption, width5, TipoAllineamento.DESTRA, false, 8, false));
                    }
                }
                if (c.ColumnName.ToLower() == "fase2" && rowPiramide["fase2"].ToString() != string.Empty)
                {
                    widthRows = widthRows - width6;
                    if (rowPiramide["fase2"].ToString().Equals("notvisible"))
                    {
                        tRigheDopoDatiTotale.Colonne.Add(new Colonna("Fase2BlankValue", string.Empty, width6, TipoAllineamento.DESTRA, false, 8, false));
                    }
                    else
                    {
                        rowsNumber++;
                        tRigheDopoDatiTotale.Colonne.Add(new Colonna(c.ColumnName, c.Caption, width6, TipoAllineamento.DESTRA, false, 8, false));
                    }
                }
                if (c.ColumnName.ToLower() == "fase3" && rowPiramide["fase3"].ToString() != string.Empty)
                {
                    widthRows = widthRows - width7;
                    if (rowPiramide["fase3"].ToString().Equals("notvisible"))
                    {
                        tRigheDopoDatiTotale.Colonne.Add(new Colonna("Fase3BlankValue", string.Empty, width7, TipoAllineamento.DESTRA, false, 8, false));
                    }
                    else
                    {
                        rowsNumber++;
                        tRigheDopoDatiTotale.Colonne.Add(new Colonna(c.ColumnName, c.Caption, width7, TipoAllineamento.DESTRA, false, 8, false));
                        addExtraLine = true;
                    }
                }
            }
            // With no visible phase, no Descrizione column is inserted, and the table is drawn
            // with only placeholder columns or none at all.
            if (rowsNumber > 0)
            {
                tRigheDopoDatiTotale.Colonne.Insert(0, new Colonna("Descrizione", "", widthRows, TipoAllineamento.SINISTRA, false, 8, false));
                // The 14 is added to distance, not to the offsets, so it enlarges only the
                // rectangle height.
                if(addExtraLine)
                    distance = distance + 14;
            }

            // Drawn on every call, whatever rowsNumber is, and its height is added to both
            // offsets.
            tRigheDopoDatiTotale.Draw(dati, d, false);
            startPositionTable = startPositionTable + tRigheDopoDatiTotale.AltezzaTabella;
            posDecorationTable = posDecorationTable + tRigheDopoDatiTotale.AltezzaTabella;

            // Centres the rectangle's left edge on the last phase column measured from 528, using
            // integer division. Example: applyWidth 130 gives 528-130+65 = 463.
            float x_position = 528 - applyWidth + (applyWidth/2);
            // The top sits 10 above the graph table. The width is the phase width less 35 (130
            // gives 95), and the height is the summed table heights less 7, plus 14 when the fase3
            // trailing value is visible.
            Rectangle r = new Rectangle(x_position, tPiramide.Y - 10, applyWidth - 35, posDecorationTable - 7 + distance);
            
            // The rectangle is added to whichever page is current after all tables are drawn, not
            // necessarily the page on which the graph table started.
            ceTe.DynamicPDF.Page page = d.getCurrentPage();
            r.CornerRadius = 5;
            page.Elements.Add(r);

            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();

            // The embedded resource name for the arrow image comes from the FrecciaS80 application
            // setting.
            System.IO.Stream file = thisExe.GetManifestResourceStream(UtilityManager.getAppSetting("FrecciaS80"));
            
            // Arrow images are aligned with the top of the rectangle. Two shown phases get one
            // arrow at margin+395, three get arrows at margin+245 and margin+395, and any other
            // count gets none.
            switch (phaseCounter)
            {
                case 2:
                    page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(file, d.getMargineLeft() + 395, tPiramide.Y - 10, 0.57f));
                    break;
                case 3:
       
                    page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(file, d.getMargineLeft() + 245, tPiramide.Y -10, 0.57f));
                    // The second image opens its own resource stream instead of reusing file, so
                    // each Image receives a separate stream.
                    page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(thisExe.GetManifestResourceStream(UtilityManager.getAppSetting("FrecciaS80")), d.getMargineLeft() + 395, tPiramide.Y -10, 0.57f));
                    break;
            }
            // The note table starts 13 above the current offset, tucking it closer to the last
            // table.
            startPositionTable = startPositionTable - 13;

            DataTable tblNota, tblNote;
            int iNumeroAsterischiF1;
            int iNumeroAsterischiF2;
            int iNumeroAsterischiF3;


            tblNota = dsS80ALT.Tables["RigheDopoDatiTotale"];
            tblNote = dsS80ALT.Tables["DettaglioMovimentiDidascalieNote"];

            iNumeroAsterischiF1 = 0;
            iNumeroAsterischiF2 = 0;
            iNumeroAsterischiF3 = 0;
            // Note counts come from the trailing-row table. An empty cell or DBNull leaves a count
            // of 0, while a non-numeric value makes Convert.ToInt16 throw.
            if (!string.IsNullOrEmpty(tblNota.Rows[0]["Fase1NumeroAsterischiNota"].ToString()))
                iNumeroAsterischiF1 = Convert.ToInt16(tblNota.Rows[0]["Fase1NumeroAsterischiNota"]);
            if (!string.IsNullOrEmpty(tblNota.Rows[0]["Fase2NumeroAsterischiNota"].ToString()))
                iNumeroAsterischiF2 = Convert.ToInt16(tblNota.Rows[0]["Fase2NumeroAsterischiNota"]);
            if (!string.IsNullOrEmpty(tblNota.Rows[0]["Fase3NumeroAsterischiNota"].ToString()))
                iNumeroAsterischiF3 = Convert.ToInt16(tblNota.Rows[0]["Fase3NumeroAsterischiNota"]);

            // Built in memory to hold one note row for each phase that has a matching note; only
            // its SequenzaAsterischi column is drawn.
            DataTable dtAsterischi = new DataTable();
            dtAsterischi.Columns.Add(new DataColumn("SequenzaAsterischi", typeof(System.String)));
            dtAsterischi.Columns.Add(new DataColumn("Descrizione", typeof(System.String)));

            string sSequenzaAsterischi;
            sSequenzaAsterischi = string.Empty;

            if (iNumeroAsterischiF1 > 0)
            {
                // Finds note rows whose NumeroAsterischi equals the count; when none match, no row
                // is added for this phase, and only the first match is used.
                DataRow[] drAsterischi = tblNote.Select(string.Format(" NumeroAsterischi = {0}", iNumeroAsterischiF1));
                if (drAsterischi.Length > 0)
                {
                    DataRow drNewRow;
                    drNewRow = dtAsterischi.NewRow();
                    // Builds the marker as the star count wrapped in brackets; for example, a
                    // count of 3 gives "(***)".
                    sSequenzaAsterischi = "(";
                    for (int iIndex = 0; iIndex < iNumeroAsterischiF1; iIndex++)
                    {
                        sSequenzaAsterischi = string.Format("{0}{1}", sSequenzaAsterischi, "*");
                    }
                    sSequenzaAsterischi = string.Format("{0})", sSequenzaAsterischi);
                    drNewRow["SequenzaAsterischi"] = sSequenzaAsterischi;
                    // For the first phase, the description goes only into Descrizione, which is
                    // not drawn, so the printed line shows just the bracketed stars.
                    drNewRow["Descrizione"] = drAsterischi[0]["Descrizione"].ToString();
                    dtAsterischi.Rows.Add(drNewRow);
                }
            }
            if (iNumeroAsterischiF2 > 0)
            {
                DataRow[] drAsterischi = tblNote.Select(string.Format(" NumeroAsterischi = {0}", iNumeroAsterischiF2));
                if (drAsterischi.Length > 0)
                {
                    DataRow drNewRow;
                    drNewRow = dtAsterischi.NewRow();
                    sSequenzaAsterischi = "(";
                    for (int iIndex = 0; iIndex < iNumeroAsterischiF2; iIndex++)
                    {
                        sSequenzaAsterischi = string.Format("{0}{1}", sSequenzaAsterischi, "*");
                    }
                    sSequenzaAsterischi = string.Format("{0})", sSequenzaAsterischi);
                    // The second-phase row is filled only when the third phase has no note.
                    // Otherwise an empty row is still added, which takes up a line in the note
                    // table.
                    if (iNumeroAsterischiF3 == 0)
                    {
                        drNewRow["SequenzaAsterischi"] = sSequenzaAsterischi;
                        drNewRow["Descrizione"] = drAsterischi[0]["Descrizione"].ToString();
                    }
                    dtAsterischi.Rows.Add(drNewRow);
                }
            }

            if (iNumeroAsterischiF3 > 0)
            {
                DataRow[] drAsterischi = tblNote.Select(string.Format(" NumeroAsterischi = {0}", iNumeroAsterischiF3));
                if (drAsterischi.Length > 0)
                {
                    DataRow drNewRow;
                    drNewRow = dtAsterischi.NewRow();
                    sSequenzaAsterischi = "(";
                    for (int iIndex = 0; iIndex < iNumeroAsterischiF3; iIndex++)
                    {
                        sSequenzaAsterischi = string.Format("{0}{1}", sSequenzaAsterischi, "*");
                    }
                    sSequenzaAsterischi = string.Format("{0})", sSequenzaAsterischi);
                    // The third-phase row puts the stars and the description together in the drawn
                    // column, so its text is the only note description that is printed.
                    drNewRow["SequenzaAsterischi"] = sSequenzaAsterischi + " " + drAsterischi[0]["Descrizione"].ToString();
                    drNewRow["Descrizione"] = drAsterischi[0]["Descrizione"].ToString();
                    dtAsterischi.Rows.Add(drNewRow);
                }
            }
            
            dati = new DatiTabella();

            dati.table = dtAsterischi;
            Tabella tAsterischi = new Tabella();
            tAsterischi.X = d.getMargineLeft();
            tAsterischi.Y = startPositionTable;
            tAsterischi.Header = false;
            tAsterischi.SaltoPagina = false;
            // Line thickness 0 and cell height 10 keep the notes compact; header redraw on page
            // change is turned off because the table has no header.
            tAsterischi.DimensioneLinea = 0;
            tAsterischi.AltezzaCella = 10;
            tAsterischi.DisegnaHeaderAlCambioPagina = false;
            tAsterischi.Datasource = dati.table;
            // The single drawn column spans the full 512 width; the sixth argument is 6 here,
            // where every other table uses 8.
            tAsterischi.Colonne.Add(new Colonna("SequenzaAsterischi", string.Empty, 512, TipoAllineamento.SINISTRA, false, 6, false));
            tAsterischi.Draw(dati, d, false);
            // Both offsets move down by the note table's height, which depends on how many note
            // rows were added.
            startPositionTable = startPositionTable + tAsterischi.AltezzaTabella;
            posDecorationTable = posDecorationTable + tAsterischi.AltezzaTabella;

            // The document's last position is set to the summed table heights, which exclude the
            // pyramid's starting position, the 40 gap and the 13 shift.
            d.setLastPos(posDecorationTable);
        }
    }
}
