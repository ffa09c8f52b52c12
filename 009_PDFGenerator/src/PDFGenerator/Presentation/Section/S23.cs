/*
 * Writes a table of per-institute risk rows from DettaglioRischio, projected onto a fixed column
 * list and inserted at the document's current position. writeSezione uses a six-column layout with
 * per-row flag images when at least one row has a Rispetto other than -1, and a five-column layout
 * otherwise. writeSezioneSenzaProfilo always uses five columns over a grey band. Both pick the
 * title style from TipoReport and move the position down by the rows drawn.
 */
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.Text;
using GardaZa.Utilities;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;
using System;
using System.Data;
using System.IO;
using System.Threading;

namespace PDFGenerator.Presentation.Section
{
    public class S23 : ISezione
    {
        #region "variable"

        #endregion

        #region "Constructor"

        public S23()
        { }
        #endregion

        #region "method"

        #region "public method"

        public void writeSezione(DataThread dataThread)
        {
            // Sets the thread culture from the CultureToUse app setting, with a comma as decimal
            // separator. writeSezioneSenzaProfilo does not do this and uses whatever culture the
            // thread already has.
            string CultureToUse = UtilityManager.getAppSetting("CultureToUse");
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureToUse);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureToUse);
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ",";
            DocumentPDF document = dataThread.DocumentPDF;
            DataSetS23 set = (DataSetS23)dataThread.Data.DatiSezione;
            DatiTabella datitab = new DatiTabella();
            datitab.table = set.Tables["DettaglioRischio"];

            // The checked height is one row per data row plus one for the header. For example, 8
            // rows of 12 check 108.
            if (document.checkMargin(datitab.GetRowDim() * (datitab.getNumRow() + 1))) document.addPage();

            // ToUpper makes the match case-insensitive, so "Diagnosi" also selects the diagnosi
            // title style.
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                document.setSezTitoloDiagnosi(dataThread.SezioneReport.Titolo);
            else document.setSezTitolo(dataThread.SezioneReport.Titolo);
            DataSet ds = dataThread.Data.DatiSezione;
            // An empty RowFilter keeps every row in its original order. ToTable(false, columns)
            // then copies only the named columns, in the given order, keeping duplicate rows.
            DataView dw = new DataView(datitab.table);
            dw.RowFilter = "";
            datitab.setHeaderFont(6);

            // Flag images are placed from the unprojected rows before the table is replaced. Row
            // order is the same in both tables, so each image lines up with its row.
            if (atLeastOneInstituteCoverageCheck(datitab))
            {
                setMarkerFlag(datitab, document);
                datitab.table = dw.ToTable(false, setTableForTable());
                // One setCell per projected column, in order. The six widths sum to 505, and the
                // narrow centred last column is Rispetto.
                datitab.setCell(130f, TextAlign.Left, Globals.OpenTypeFontVerdanaB, false, 7);
                datitab.setCell(85f, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                datitab.setCell(90f, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                datitab.setCell(70f, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                datitab.setCell(85f, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                datitab.setCell(45f, TextAlign.Center, Globals.OpenTypeFontVerdana, false, 7);
            }
            else
            {
                datitab.table = dw.ToTable(false, setTableForTableSP());
                // The five widths sum to 525, spreading the space the Rispetto column would take
                // across the others.
                datitab.setCell(142f, TextAlign.Left, Globals.OpenTypeFontVerdanaB, false, 7);
                datitab.setCell(97f, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                datitab.setCell(122f, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                datitab.setCell(67f, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
                datitab.setCell(97f, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
            }

            datitab.setY(document.getLastPos());
            datitab.setX(document.getMargineLeft());
            datitab.setIsLinee(1);
            datitab.setCellSpace(0f);
            datitab.setHeader();


            ImportedPage page = document.getCurrentPage();
            Tabella tabella = new Tabella();
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tabella.HeaderFont = 8;
            document.InsertTable(tabella.getTabella(datitab));
            // Moves the position by the data rows plus the header row, matching the height checked
            // earlier.
            document.setLastPos(datitab.GetRowDim() * (datitab.getNumRow() + 1));
        }

        public void writeSezioneSenzaProfilo(DataThread dataThread)
        {
            DocumentPDF document = dataThread.DocumentPDF;
            DataSetS23 set = (DataSetS23)dataThread.Data.DatiSezione;
            DatiTabella datitab = new DatiTabella();
            datitab.table = set.Tables["DettaglioRischio"];

            // Unlike writeSezione, the checked height and the final move count data rows only,
            // with no extra header row.
            if (document.checkMargin(datitab.GetRowDim() * (datitab.getNumRow()))) document.addPage();

            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                document.setSezTitoloDiagnosi(dataThread.SezioneReport.Titolo);
            else document.setSezTitolo(dataThread.SezioneReport.Titolo);
            DataView dw = new DataView(datitab.table);
            dw.RowFilter = "";
            datitab.table = dw.ToTable(false, setTableForTableSP());
            datitab.setHeaderFont(6);
            datitab.setCell(142f, TextAlign.Left, Globals.OpenTypeFontVerdanaB, false, 7);
            datitab.setCell(97f, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
            datitab.setCell(122f, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
            datitab.setCell(67f, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);
            datitab.setCell(97f, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 7);

            datitab.setY(document.getLastPos());
            datitab.setX(document.getMargineLeft());
            datitab.setIsLinee(1);
            datitab.setCellSpace(0f);
            datitab.setHeader();


            ImportedPage page = document.getCurrentPage();
            // Draws a light grey band, 518 wide and one row high, starting 11 above the current
            // position. It is drawn before the table is inserted.
            page.Elements.Add(
                new Rectangle(document.getMargineLeft(), document.getLastPos() - 11
                        , 518, datitab.GetRowDim(), 0.0f, new RgbColor(232, 236, 237)));
            Tabella tabella = new Tabella();
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tabella.HeaderFont = 8;
            document.InsertTable(tabella.getTabella(datitab));
            document.setLastPos(datitab.GetRowDim() * (datitab.getNumRow()));
        }
        #endregion "public method"

        #region "private method"

        /// <summary>
        /// Draws one flag image per row at x 515, starting 16 below the current position and
        /// stepping one row height each row. Rispetto 1 uses the FlagOK resource and 0 uses FlagNO.
        /// Null or any other value draws nothing but still advances y.
        /// </summary>
        private void setMarkerFlag(DatiTabella datitab, DocumentPDF document)
        {
            float y = document.getLastPos() + 16;
            ImportedPage page = document.getCurrentPage();
            string strTMP1 = UtilityManager.getAppSetting("FlagOK");
            string strTMP2 = UtilityManager.getAppSetting("FlagNO");
            // The app settings hold manifest resource names, looked up in this assembly. A name
            // that is not found yields a null stream.
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            for (int i = 0; i < datitab.table.Rows.Count; i++)
            {
                DataRow dr = datitab.table.Rows[i];
                // The (int) unboxing needs Rispetto to hold a boxed int.
                if ((dr["Rispetto"] != DBNull.Value) && ((int)dr["Rispetto"] == 1))
                    page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(myAssembly.GetManifestResourceStream(strTMP1), 515, y, 0.1f));
                if ((dr["Rispetto"] != DBNull.Value) && ((int)dr["Rispetto"] == 0))
                    page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(myAssembly.GetManifestResourceStream(strTMP2), 515, y, 0.1f));
                y += datitab.GetRowDim();
            }
        }

        /// <summary>
        /// For each row, draws the Slider image at x + 3. Unless Var reads "N.C." in any letter
        /// case, it also draws the Marker image at the x from getX. The same two streams serve
        /// every row.
        /// </summary>
        private void setSlider(DatiTabella datitab, DocumentPDF document, int x)
        {
            float y = document.getLastPos() + 16;
            ImportedPage page = document.getCurrentPage();
            string strTMP1 = UtilityManager.getAppSetting("Marker");
            string strTMP2 = UtilityManager.getAppSetting("Slider");
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            Stream myStream1 = myAssembly.GetManifestResourceStream(strTMP1);
            Stream myStream2 = myAssembly.GetManifestResourceStream(strTMP2);
            foreach (DataRow dr in datitab.table.Rows)
            {

                page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(myStream2, x + 3, y, 0.25f));
                if (dr["Var"].ToString().ToUpper() != "N.C.")
                {
                    // Var is parsed from its text with the current thread culture.
                    decimal var = Convert.ToDecimal(dr["Var"].ToString());
                    float xx = getX(var);
                    page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(myStream1, xx, y, 0.25f));
                }
                y += datitab.GetRowDim();
            }
        }

        /// <summary>
        /// Maps a VaR from 0 to 23 linearly onto x 272 to 380, at 108 / 23 points per unit, so 11.5
        /// gives 326. Values above 23 are clamped to 380. Values below 0 are not clamped and land
        /// left of 272.
        /// </summary>
        private float getX(decimal var)
        {
            decimal max = 23;
            if (var > 23) var = max;
            decimal xmin = 272;
            decimal xmax = 380;
            decimal d2 = xmax - xmin;
            decimal d3 = d2 / max;
            return Convert.ToSingle(xmin + (d3 * var));
        }

        /// <summary>
        /// Column list for the six-column layout. Its order sets the column order of the projected
        /// table and must match the setCell calls.
        /// </summary>
        private string[] setTableForTable()
        {
            string[] table = new string[6];
            table[0] = "Intermediario";
            table[1] = "CreditRisk";
            table[2] = "CreditRiskMax";
            table[3] = "Var";
            table[4] = "VarMax";
            table[5] = "Rispetto";
            return table;
        }


        /// <summary>
        /// The same list without Rispetto, used by both five-column layouts.
        /// </summary>
        private string[] setTableForTableSP()
        {
            string[] table = new string[5];
            table[0] = "Intermediario";
            table[1] = "CreditRisk";
            table[2] = "CreditRiskMax";
            table[3] = "Var";
            table[4] = "VarMax";
            return table;
        }

        /// <summary>
        /// Returns true at the first row whose Rispetto is non-null and not -1, and false if every
        /// row is null or -1. An empty table returns true because the loop never runs, so it gets
        /// the six-column layout.
        /// </summary>
        private bool atLeastOneInstituteCoverageCheck(DatiTabella datitab)
        {
            bool ret = true;
            
            foreach (DataRow dr in datitab.table.Rows)
            {
                if ((dr["Rispetto"] != DBNull.Value) && ((int)dr["Rispetto"] != -1))
                {
                    ret = true;
                    return ret;
                }
                else
                {
                    ret = false;
                }
            }
            return ret;

           
        }


        #endregion "private method"
        #endregion "method"
    }
}
