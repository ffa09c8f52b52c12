/*
 * Writes the advisory section: a two-column ProfiloRischio table under the title and an
 * introductory text with its variables replaced, with a slider image and a marker image drawn
 * beside the table. The marker's x position comes from the numeric Valore in the second row, which
 * getX maps to one of five fixed offsets. Only after that is the same cell replaced with its
 * formatted percentage text.
 */
using System.Reflection;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using GardaZa.Utilities;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;
using System;
using System.Globalization;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Consulenza
    /// </summary>
    public class S36 : ISezione
    {
        private string _header = string.Empty;
        public string Header { get { return _header; } set { _header = value; } }

        public S36() { }

        /// <summary>
        /// Writes the sezione.
        /// </summary>
        /// <param name="dataThread">The data thread.</param>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;

            DatiTabella dettabella = new DatiTabella();
            DataSetS36 data = (DataSetS36)dataThread.Data.DatiSezione;
            dettabella.table = data.Tables["ProfiloRischio"];

            dettabella.setIsLinee(2);
            dettabella.setCell(170, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            dettabella.setCell(343, TextAlign.Left, Globals.OpenTypeFontVerdana, false);

            // The page break is decided on the table height plus 30 points, before the title and
            // introductory text are written.
            if (doc.checkMargin(dettabella.GetRowDim() * (dettabella.getNumRow()) + 30)) doc.addPage();
            doc.setSezTitolo(dataThread.SezioneReport.Titolo);
            doc.setChapterHeader(UtilityBusinessLayer.ReplaceVariables(dataThread.SezioneReport.TestoIntroduttivo, dataThread));

            dettabella.setY(doc.getLastPos());
            dettabella.setX(doc.getMargineLeft());
            Tabella table = new Tabella();

            ImportedPage pagina = doc.getCurrentPage();
            // The image resource names come from the Slider and Marker app settings and are read
            // from this assembly's embedded resources.
            string path = UtilityManager.getAppSetting("Slider");

            Assembly assembly = Assembly.GetExecutingAssembly();
            var file = assembly.GetManifestResourceStream(path);

            pagina.Elements.Add(new Image(file, 272, doc.getLastPos() + dettabella.GetRowDim() * 0.7f, 0.25f));

            string path2 = UtilityManager.getAppSetting("Marker");

            var file2 = assembly.GetManifestResourceStream(path2);
            // Rows[1] requires at least two rows in ProfiloRischio, and Valore must convert to a
            // number.
            float value = Convert.ToSingle(dettabella.table.Rows[1]["Valore"]);
            // The value is written with a comma as decimal separator whatever the host culture, so
            // "1,5", "3,5" and "7,5" match. Other values fall to the default.
            float x = getX(value.ToString(CultureInfo.InvariantCulture).Replace(".", ","));
            pagina.Elements.Add(new Image(file2, x, doc.getLastPos() + dettabella.GetRowDim() * 0.7f, 0.25f));
            FormatNum fn = new FormatNum();
            // Reformatting happens after the marker position is read, because the cell then holds
            // text ending in '%' that would no longer convert as a plain number.
            dettabella.table.Rows[1]["Valore"] = fn.ConvertNum(Convert.ToDouble(dettabella.table.Rows[1]["Valore"])) + "%";
            doc.InsertTable(table.getTabella(dettabella));

            doc.setLastPos(dettabella.GetRowDim() * dettabella.getNumRow());
        }

        /// <summary>
        /// Maps the comma-formatted value to a marker offset from the slider's x of 272; for
        /// example, "12" gives 272 + 70 = 342, and any unlisted value leaves the marker at 272.
        /// </summary>
        private float getX(string varmassimo)
        {
            float imgpos = 272;
            switch (varmassimo)
            {
                case "1,5": return imgpos + 7;
                case "3,5": return imgpos + 21;
                case "7,5": return imgpos + 42;
                case "12": return imgpos + 70;
                case "23": return imgpos + 107;
                default: return imgpos;
            }

        }
    }
}
