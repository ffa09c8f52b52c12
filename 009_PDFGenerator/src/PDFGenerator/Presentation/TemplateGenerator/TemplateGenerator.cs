/*
 * Lays out the warnings and glossary pages of a portfolio report as DynamicPDF page elements drawn
 * over copies of the first page of a template PDF. The getGlossario overloads choose the template
 * through a TemplateProvider stored in the tp field and pass the growing page list to a
 * SetTemplateNewGlossario overload. That method walks pages, paragraphs and sections from
 * TemplateGeneratorFactory, appends a template copy whenever a newPage flag is set, and keeps a
 * running vertical cursor for text, bullet lists and tables. getAvvertenze builds one page of
 * older warnings from paragraph strings whose placeholders for network, contract type and phone
 * number are resolved before layout. Fonts loaded into fields by the layout methods are later read
 * by the page-continuation helpers, so those helpers depend on a layout method having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PDFGenerator.BusinessLayer.Utils;
using PDFGenerator.Presentation.Section.Tables;
using ceTe.DynamicPDF.Text;
using System.Data;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using System.IO;
using System.Reflection;
using ceTe.DynamicPDF.PageElements;
using GardaZa.Utilities;

namespace PDFGenerator.Presentation.TemplateGenerator
{
    /// <summary>
    /// Keeps per-report layout state in fields: the template provider, the four font faces and the
    /// text arrays indexed by the private enums. Each public entry point replaces tp, and each
    /// layout method replaces the fonts, so one instance works on one report at a time; two calls
    /// running together on the same instance would overwrite each other's state.
    /// </summary>
    public class TemplateGenerator
    {
        // Nuove Avvertenze
        private enum idSezioneG { Avvertenze,Glossario,IndicatoriValutazione,ProfiliFinanziari,ProfiloEsperienza,LimitiConcentrazione };
        /// <summary>
        /// One title per idSezioneG member, indexed by casting the enum to int. The length comes
        /// from Enum.GetNames, so adding a member to the enum grows this array with it.
        /// </summary>
        private string[] titoloSezione = new string[Enum.GetNames(typeof(idSezioneG)).Length];
        /// <summary>
        /// Index keys for titoloParagrafo and paragrafiG: each member's integer value is its slot,
        /// so inserting a member in the middle shifts the slot of every later member. Both arrays
        /// size themselves from the member count, which is 36 here.
        /// </summary>
        private enum idCapitoloG { AreediBisogno, AssetClass, Copertura, PiramideAttuale, PiramideModello, PossibileEvoluzionedelRendimento, Profilofinanziario, Rischiorelativo, VaR, //parte in comune
                                   AssetAllocation, PoliticaInvestimento, Rendimento, Risparmioamministrato, SICAV, Tempominimoinvestimento, Risparmiogestito, //aggiunti per monitoraggio
                                   Diversificazione, RischiodiCredito, Complessità, Concentrazione, ConcentrazioneEmittenti, ConcentrazioneProdotti, // Glossario/Indicatori di Valutazione
                                   MovimentiDaSsservazionePrecedente, Investimentiincorso, Operazioniincorso, Saldocontabileesaldodisponibile, // Glossario/Indicatori di Valutazione
                                   //ProfiliFinanziari
                                   RischiodiCreditoNew, ComplessitàNew, Esposizionevalutaria, MinusvalenzaPlusvalenza, //Profili Finanziari
                                   ProfiloEsperienza, Frequenza, RischiodiMercato, LimitiConcentrazione, Liquidita, ProfiliFinanziari, //Profili Finanziari  
                                   
        };
        /// <summary>
        /// Paragraph headings, copied into paragraph text by the fillParagrafi methods at the
        /// moment they run. A slot never set stays null, and concatenating null in C# yields an
        /// empty string, so the paragraph then opens with an empty bold tag.
        /// </summary>
        private string[] titoloParagrafo = new string[Enum.GetNames(typeof(idCapitoloG)).Length];
        /// <summary>
        /// Paragraph bodies as markup for a formatted text area: a bold heading followed by a
        /// justified paragraph, with leading line breaks setting the space before each entry.
        /// </summary>
        private string[] paragrafiG = new string[Enum.GetNames(typeof(idCapitoloG)).Length];
        /// <summary>
        /// Six bullet lines; fillBullet_Glossario replaces this array with a new one of the same
        /// length before filling it.
        /// </summary>
        private string[] bulletG = new string[6];

        // Vecchie Avvertenze
        private enum idCapitoloA { Leinformazionicontenute, Leeventualiinformazioni, Relativamentealpatrimonio, Leelaborazionidi, Sievidenziainfine, IllimitediVaR, Nelcasoin, Lapreghiamodi, Lainformiamoche, Peralcuniprodotti };
        /// <summary>
        /// One slot per idCapitoloA member. Unlike the arrays above, its length is the literal 10,
        /// which matches the ten members today; a new member needs this number raised, or
        /// fillParagrafi_Avvertenze throws IndexOutOfRangeException when it writes the new slot.
        /// </summary>
        private string[] paragrafiA = new string[10];


        /// <summary>
        /// Font faces set by each layout method. nextPage and changePage read _verdana, so they
        /// must only be called after a layout method has loaded it on this instance.
        /// </summary>
        private OpenTypeFont _verdana;
        private OpenTypeFont _verdanaBold;
        private OpenTypeFont _verdanaItalic;
        private OpenTypeFont _verdanaBoldItalic;

        /// <summary>
        /// Template source for the current report, set by each public entry point before layout;
        /// the layout methods read its chapter colour and glossary margin from it.
        /// </summary>
        private TemplateProvider tp;

        /* 
        *  Gestione Nuove Avvertenze
        */
        public List<ImportedPage> getGlossario(string report, string rete, TipoContratto tc, bool periodico, string Flagnqp = null, string Flagprlrde = null, string Flagpg = null,bool FlagAdeguato=false)
        {
            // Provider Template
            tp = new TemplateProvider((int)tc, rete, periodico);
            // Picks the template by contract type, network and periodic flag, then seeds the page
            // list with one imported copy of template page 1. The layout method appends further
            // copies of the same page when the data asks for a new page, and the caller receives
            // the whole list. FlagAdeguato is passed on as isAdeguato.
            Stream dataStreamTemplate = null;
            dataStreamTemplate = tp.TemplateReport;
            // Creo pdf con spazi post avvertenze/glossario
            PdfDocument pdfDocumentTemplate = new PdfDocument(dataStreamTemplate);
            // Only the first template page is ever used: every glossary page, first or later, is
            // an ImportedPage of that same page, so all pages share its background and header.
            List<ImportedPage> p = new List<ImportedPage> { new ImportedPage(pdfDocumentTemplate.GetPage(1)) };
            PageDimensions tstPageDimensions = new PageDimensions(PageSize.Letter, PageOrientation.Portrait);
            Page newPage = new Page(tstPageDimensions);
            Document layoutDocument = new Document();
            layoutDocument.Pages.Add(p[0]);
            SetTemplateNewGlossario(p, pdfDocumentTemplate, rete, tc, report, Flagnqp, Flagprlrde, Flagpg,FlagAdeguato);
            return p;
        }

        /// <summary>
        /// Same steps as the overload above, but also takes a DocumentPDF, which the matching
        /// layout overload uses as the target for table sections. This overload has no adequacy
        /// flag, so isAdeguato keeps its default of false and every bullet item with a type
        /// attribute is kept.
        /// </summary>
        public List<ImportedPage> getGlossario(DocumentPDF document, string report, string rete, TipoContratto tc, bool periodico, string Flagnqp = null, string Flagprlrde = null, string Flagpg = null)
        {
            // Provider Template
            tp = new TemplateProvider((int)tc, rete, periodico);
            Stream dataStreamTemplate = null;
            dataStreamTemplate = tp.TemplateReport;
            // Creo pdf con spazi post avvertenze/glossario
            PdfDocument pdfDocumentTemplate = new PdfDocument(dataStreamTemplate);
            List<ImportedPage> p = new List<ImportedPage> { new ImportedPage(pdfDocumentTemplate.GetPage(1)) };
            PageDimensions tstPageDimensions = new PageDimensions(PageSize.Letter, PageOrientation.Portrait);
            Page newPage = new Page(tstPageDimensions);
            Document layoutDocument = new Document();
            layoutDocument.Pages.Add(p[0]);
            SetTemplateNewGlossario(document, p, pdfDocumentTemplate, rete, tc, report, Flagnqp, Flagprlrde, Flagpg);
            return p;
        }

        /// <summary>
        /// Draws the glossary into the template copies in p, using pp as the source of every added
        /// page. The cursor _margineUP restarts at 150 for each data page and after each page
        /// break, and each block moves it down by its measured height plus a gap. contpagine
        /// indexes the page being drawn and grows only when a paragraph or section has newPage set;
        /// page breaks come from those flags in the data, not from the cursor position.
        /// </summary>
        private void SetTemplateNewGlossario(List<ImportedPage> p, PdfDocument pp, string rete, TipoContratto tc, string report, string Flagnqp = null, string Flagprlrde = null, string Flagpg = null, bool isAdeguato=false)
        {
            // Loads the four Verdana faces by file name into the shared fields; the continuation
            // helpers read _verdana from here too.
            _verdana = new OpenTypeFont("Verdana.ttf");
            _verdanaBold = new OpenTypeFont("Verdanab.ttf");
            _verdanaItalic = new OpenTypeFont("Verdanai.ttf");
            _verdanaBoldItalic = new OpenTypeFont("Verdanaz.ttf");

            // The family lets a bullet list switch to the bold face through family.Bold.
            FontFamily family = new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic);
            float _sizetitolo = 13f;
            float _sizenoparagrafo = 9f;
            float _sizeparagrafo = 8f;
            float _margineUP = 120f;
            int contpagine = 0;

            // Chapter banner on the first page only: a bar in the template's chapter colour at y
            // 122 and the white bold title at y 120 over it. The cursor then moves to 150, the
            // value each data page resets it to anyway.
            ceTe.DynamicPDF.Color bgTitoloOrange = tp.ChapterBackgroundColor;
            p[contpagine].Elements.Add(new Rectangle(37f, _margineUP + 2, 400, 17, 0, bgTitoloOrange));
            p[contpagine].Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Avvertenze e Glossario", 37f, _margineUP, 400f, 13f, _verdanaBold, _sizetitolo, RgbColor.White));
            _margineUP += 30;

            var txtPage3 = new FormattedTextArea(string.Empty, tp.GlossarioMarginRight, 145, 520, 700, new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic), 9f, true);
            var txtPage4 = new FormattedTextArea(string.Empty, tp.GlossarioMarginRight, 265, 520, 700, new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic), 9f, true);
            var txtPage5 = new FormattedTextArea(string.Empty, tp.GlossarioMarginRight, 115, 520, 700, new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic), 9f, true);
            var txtPage6 = new FormattedTextArea(string.Empty, tp.GlossarioMarginRight, 115, 520, 700, new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic), 9f, true);

            // Page, paragraph and section data come from the factory, keyed by the upper-cased
            // report name and contract type name plus the three flags. The cast throws
            // InvalidCastException if the factory returns another type, and a null result fails at
            // dataPages.Count.
            List<dataPage> dataPages = (List<dataPage>)TemplateGeneratorFactory.Construct(report.ToUpper(), tc.ToString().ToUpper(), Flagnqp, Flagprlrde, Flagpg);

            for (int i = 0; i < dataPages.Count; i++ )
            {
                string _glossarioText = string.Empty;
                // Each data page restarts the cursor at 150 but keeps drawing on the current page;
                // only a newPage flag on one of its paragraphs or sections moves drawing to a
                // fresh template copy.
                _margineUP = 150;
                foreach (var paragrafo in dataPages[i].paragraphs)
                {
                    _glossarioText = string.Empty;
                    // A paragraph-level break appends a template copy and moves to it, without the
                    // continuation markers that a section-level break draws.
                    if (paragrafo.newPage)
                    {
                        p.Add(new ImportedPage(pp.GetPage(1)));
                        _margineUP = 150;
                        contpagine++;
                    }
                    _glossarioText += paragrafo.paragraphTitle;
                    // Paragraph heading: a grey bar 17 high at the cursor and the red bold title 5
                    // below the bar's top; the cursor then drops 20. A heading at 150 puts its
                    // title at 155 and the first section at 170.
                    p[contpagine].Elements.Add(new Rectangle(37f, _margineUP, 523, 17, 0, new RgbColor(232, 236, 237)));
                    p[contpagine].Elements.Add(new ceTe.DynamicPDF.PageElements.Label(_glossarioText, 42f, _margineUP + 5, 520f, 13f, _verdanaBold, _sizenoparagrafo, RgbColor.Red));
                    _margineUP += 20;
                    _glossarioText = string.Empty;
                    foreach (var sezIn in paragrafo.dataSections)
                    {
                        _glossarioText = string.Empty;
                        // A section-level break also draws the continued-from marker: nextPage
                        // receives y 160, so its label lands at 129 and its icon at 127, above the
                        // 150 line, and the cursor then moves to 155. The continued-on marker for
                        // the page just left is drawn after this section has been laid out.
                        if (sezIn.newPage)
                        {
                            p.Add(new ImportedPage(pp.GetPage(1)));
                            _margineUP = 150;
                            contpagine++;
                            nextPage(p[contpagine], tp.GlossarioMarginRight + 5, _margineUP + 10);
                            _margineUP += 5;
                        }
                        if (sezIn.sectionText != null)
                        {
                            // Section text becomes markup in two steps: {{ and }} turn into angle
                            // brackets, then /$Banca$/ becomes the network's institution name from
                            // Rete. The area is created 100 high and then set to its required
                            // height, so the cursor advance follows the real wrapped text.
                            _glossarioText = HtmlTagFormat(sezIn.sectionText).Replace("/$Banca$/", Rete(rete));
                            FormattedTextArea txtGlossario = new FormattedTextArea(_glossarioText, tp.GlossarioMarginRight, _margineUP, 510, 100, new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic), _sizeparagrafo, true);
                            txtGlossario.Height = txtGlossario.GetRequiredHeight();
                            p[contpagine].Elements.Add(txtGlossario);
                            // The exact heading text decides the gap after each text block: with a
                            // required height of 42 and the cursor at 170, the next block starts
                            // at 216 under "Gli indicatori di valutazione" (gap 4) or at 222
                            // anywhere else (gap 10). Changing that heading in the data gives its
                            // sections the wider gap.
                            if (paragrafo.paragraphTitle == "Gli indicatori di valutazione")
                                _margineUP += txtGlossario.Height + 4;
                            else
                                _margineUP += txtGlossario.Height + 10;
                        }
                        if (sezIn.bulletPoints != null)
                        {
                            float _bulletlistheight = 10;
                            // Bullet items form one UnorderedList at x 30, width 520, with dash
                            // bullets by default and 1-point margins above and below each item.
                            // BulletStyle and Font belong to the whole list, so an item whose
                            // style contains disc or bold changes the bullets or face of every
                            // item in this section, not only its own.
                            var ul = new UnorderedList(30f, _margineUP, 520f, _bulletlistheight, _verdana, _sizeparagrafo) { BulletStyle = ceTe.DynamicPDF.PageElements.UnorderedListStyle.Dash };
                            ul.ListItemTopMargin = 1f;
                            ul.ListItemBottomMargin = 1f;
                            ul.TextAlign = TextAlign.Justify;
                            var ulglossario = ul;
                            ulglossario.RightIndent += 5;
                            // Items without a type attribute are always added; items with any type
                            // attribute, whatever its value, are added only when isAdeguato is
                            // false. Style matching is by substring of the lower-cased value, so
                            // "Bold-Disc" sets both. A kept item needs a value attribute: when it
                            // is absent, Attribute returns null and .Value throws
                            // NullReferenceException.
                            foreach (var itemlist in sezIn.bulletPoints)
                            {
                                if (itemlist.Attribute("type") == null)
                                {
                                    if (itemlist.Attribute("style") != null)
                                    {
                                        if (itemlist.Attribute("style").Value.ToString().ToLower().Contains("disc")) ulglossario.BulletStyle = UnorderedListStyle.Disc;
                                        if (itemlist.Attribute("style").Value.ToString().ToLower().Contains("bold")) ulglossario.Font = family.Bold;
                                    }
                                    ulglossario.Items.Add(itemlist.Attribute("value").Value.ToString().Replace("/$Banca$/", Rete(rete)));
                                }
                                else
                                {
                                    if (!isAdeguato)
                                    {
                                        if (itemlist.Attribute("style") != null)
                                        {
                                            if (itemlist.Attribute("style").Value.ToString().ToLower().Contains("disc")) ulglossario.BulletStyle = UnorderedListStyle.Disc;
                                            if (itemlist.Attribute("style").Value.ToString().ToLower().Contains("bold")) ulglossario.Font = family.Bold;
                                        }
                                        ulglossario.Items.Add(itemlist.Attribute("value").Value.ToString().Replace("/$Banca$/", Rete(rete)));
                                    }
                                }
                            }
                            // As with the text area, the list is sized to its content first, and
                            // the cursor then moves past it plus 10 points.
                            ulglossario.Height = ulglossario.GetRequiredHeight();
                            p[contpagine].Elements.Add(ulglossario);
                            _margineUP += ulglossario.Height + 10f;
                        }
                        // Table sections are drawn in two parts: the DynamicPDF Table element
                        // holds only the header row, while every body cell is a separate
                        // FormattedTextArea placed at absolute coordinates worked out from the
                        // header widths.
                        if (sezIn.table != null)
                        {
                            float TableWidth = 500f;
                            float TableHeight = 300f;
                            float TableHeaderHeight = 20f;
                            float TableRowHeigh = 20f;
                            // The cursor first steps back 10, pulling the table up against the
                            // block above it.
                            _margineUP -= 10;
                            var table = new Table(47f, _margineUP, TableWidth, TableHeight) { BorderWidth = 0 };
                            IEnumerable<XElement> theadth = sezIn.table.Descendants("th");
                            IEnumerable<XElement> trtd = sezIn.table.Descendants("tr");
                            // Header row: 20 high, bold face at 8 points, red text on the same
                            // grey as the paragraph bars, cells left-aligned and vertically
                            // centred unless a th asks for another alignment.
                            ceTe.DynamicPDF.PageElements.Row rowheader = table.Rows.Add(TableHeaderHeight, family.Bold, _sizeparagrafo, RgbColor.Red, new RgbColor(232, 236, 237));
                            rowheader.Align = CellAlign.Left;
                            rowheader.VAlign = CellVAlign.Center;
                            // Left edge of each column, starting from the table's X of 47 and
                            // adding each width; entry n+1 is the right edge of column n. With ten
                            // slots the header can hold at most nine th elements, since a tenth
                            // would write slot 10 and throw IndexOutOfRangeException.
                            var columnposition = new float[10];
                            columnposition[0] = table.X;
                            var columnIndex = 0;
                            foreach (var header in theadth)
                            {
                                var PercentWidth = 0f;
                                // A width ending in % is a share of the 500-point table, parsed
                                // with the current culture's number format: widths of 30%, 55% and
                                // 15% give 150, 275 and 75, and edges 47, 197, 472 and 547. Any
                                // other width must parse as an integer number of points, or
                                // int.Parse throws FormatException; a th with no width attribute
                                // throws NullReferenceException.
                                if (header.Attribute("width").Value.Contains("%"))
                                {
                                    PercentWidth = TableWidth * (float)Convert.ToDecimal(header.Attribute("width").Value.Replace("%", "")) / 100;
                                    table.Columns.Add(PercentWidth);
                                    columnposition[columnIndex + 1] = columnposition[columnIndex] + PercentWidth;
                                }
                                else
                                {
                                    PercentWidth = int.Parse(header.Attribute("width").Value);
                                    table.Columns.Add(PercentWidth);
                                    columnposition[columnIndex + 1] = columnposition[columnIndex] + PercentWidth;
                                }
                                // Header text is the th's full text value, used as is, without the
                                // {{ }} conversion or the bank-name substitution that body cells
                                // get.
                                ceTe.DynamicPDF.PageElements.Cell headercell = rowheader.Cells.Add(header.Value);
                                // Only center and right, in any case, change a header cell's
                                // alignment; any other value, or no attribute, leaves it left.
                                headercell.Align = header.Attribute("align") != null ?
                                                    header.Attribute("align").Value.ToLower().Equals("center") ? CellAlign.Center :
                                                    header.Attribute("align").Value.ToLower().Equals("right") ? CellAlign.Right : CellAlign.Left : CellAlign.Left;
                                columnIndex++;
                            }
                            // Top Y of each body row; with 50 slots, a table with more than 50 tr
                            // elements throws IndexOutOfRangeException. From here TableHeight is
                            // reused as the running total of the header and body heights, starting
                            // from the 20-point header.
                            var rowpos = new float[50];
                            var conrow = 0;
                            // Row height is a running maximum shared by all rows: it starts at 20
                            // and only grows. After a cell needs 34 points, every later row is at
                            // least 44 high, even if its own text fits in 20.
                            var TableRowsHeight = TableRowHeigh;
                            TableHeight = TableHeaderHeight;
                            // Every tr under the table element counts as a body row, however
                            // deeply nested; only its td descendants produce cells.
                            foreach (var tr in trtd)
                            {
                                var cellcount = 0;
                                foreach (var td in tr.Descendants("td"))
                                {
                                    // The first row starts 30 below the table top (20 of header
                                    // plus 10); each later row starts at the previous row's top
                                    // plus the current row height plus 2. With the table at 200
                                    // and all rows 20 high, rows start at 230, 252 and 274.
                                    if (conrow == 0)
                                        rowpos[conrow] = table.Y + TableHeaderHeight + 10;
                                    else
                                        rowpos[conrow] = rowpos[conrow - 1] + TableRowsHeight + 2;

                                    // Cell text may hold the literal two-character sequences
                                    // backslash-r and backslash-n as a line-break marker; they
                                    // become <br> before the {{ }} conversion and the bank-name
                                    // substitution.
                                    string _dettaglio = HtmlTagFormat(td.Value.Replace("\\r\\n", "<br>")).Replace("/$Banca$/", Rete(rete));
                                    var lungTesto = (int)(_dettaglio.Length / 135) + 2;

                                    // Cells use a 7-point Verdana family built from Globals rather
                                    // than the faces loaded above; its italic and bold-italic
                                    // slots both take the Z face.
                                    FontFamily famigliaverdana = new FontFamily("pipp", Globals.OpenTypeFontVerdana, Globals.OpenTypeFontVerdanaB, Globals.OpenTypeFontVerdanaZ, Globals.OpenTypeFontVerdanaZ);
                                    var style = new FormattedTextAreaStyle(famigliaverdana, 7f, true);
                                    // Each cell spans its own column, from
                                    // columnposition[cellcount] to the next edge, and starts at
                                    // the 20-point base height before it is measured.
                                    FormattedTextArea cell1 = new FormattedTextArea(_dettaglio, columnposition[cellcount], rowpos[conrow],
                                                                                    columnposition[cellcount + 1] - columnposition[cellcount], TableRowHeigh, style);
                                    // When the text needs more than the current row height, the
                                    // row height becomes that need plus 10 of padding, and the new
                                    // value carries on to this cell and all later ones.
                                    if (TableRowsHeight < cell1.GetRequiredHeight())
                                        TableRowsHeight = cell1.GetRequiredHeight() + 10;

                                    // A cell takes the row height as it stands when the cell is
                                    // placed, so within one row a cell placed before a taller
                                    // neighbour keeps the smaller height.
                                    cell1.Height = TableRowsHeight;

                                    // A td style of exactly bold, in any case, bolds the cell. The
                                    // align attribute accepts center, right, left or justify,
                                    // compared in lower case; any other value keeps the style's
                                    // default alignment.
                                    if (td.Attribute("style") != null)
                                        if (td.Attribute("style").Value.ToLower().Equals("bold"))
                                            cell1.Style.Bold = true;
                                    if (td.Attribute("align") != null)
                                    {
                                        if (td.Attribute("align").Value.ToLower().Equals("center")) cell1.Style.Paragraph.Align = TextAlign.Center;
                                        if (td.Attribute("align").Value.ToLower().Equals("right")) cell1.Style.Paragraph.Align = TextAlign.Right;
                                        if (td.Attribute("align").Value.ToLower().Equals("left")) cell1.Style.Paragraph.Align = TextAlign.Left;
                                        if (td.Attribute("align").Value.ToLower().Equals("justify")) cell1.Style.Paragraph.Align = TextAlign.Justify;
                                    }
                                    cell1.VAlign = VAlign.Center;

                                    p[contpagine].Elements.Add(cell1);
                                    cellcount++;
                                }

                                // A grey rule is drawn under each row, at its top plus the current
                                // row height, across the full 500-point table width.
                                Line line = new Line(table.X, rowpos[conrow] + TableRowsHeight, table.X + table.Width, rowpos[conrow] + TableRowsHeight);
                                line.Color = new RgbColor(232, 236, 237);
                                p[contpagine].Elements.Add(line);
                                conrow++;

                                // TableHeight ends as the 20-point header plus each row's height
                                // at the time the row was finished; the cursor then moves by that
                                // total plus 20. Two rows of 20 give 60, so the next block starts
                                // 80 below the table top.
                                TableHeight += TableRowsHeight;
                            }
                            // The Table element, which holds only the header row, is added after
                            // the body cells.
                            p[contpagine].Elements.Add(table);
                            _margineUP += (TableHeight + 20);
                        }
                        // After a section that opened a new page, the continued-on marker goes
                        // onto the page before it (contpagine - 1), at x 503. contpagine is at
                        // least 1 here because the break above already incremented it.
                        if (sezIn.newPage)
                        {
                            changePage(p[contpagine - 1], (int)503, _margineUP);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This has the same walk as the overload above. Section text gets the same conversion and
        /// substitution, and any table section is replaced by the fixed profile table drawn into doc.
        /// </summary>
        private void SetTemplateNewGlossario(DocumentPDF doc, List<ImportedPage> p, PdfDocument pp, string rete, TipoContratto tc, string report, string Flagnqp = null, string Flagprlrde = null, string Flagpg = null, bool isAdeguato = false)
        {
            _verdana = new OpenTypeFont("Verdana.ttf");
            _verdanaBold = new OpenTypeFont("Verdanab.ttf");
            _verdanaItalic = new OpenTypeFont("Verdanai.ttf");
            _verdanaBoldItalic = new OpenTypeFont("Verdanaz.ttf");

            FontFamily family = new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic);
            float _sizetitolo = 13f;
            float _sizenoparagrafo = 9f;
            float _sizeparagrafo = 8f;
            float _margineUP = 120f;
            int contpagine = 0;

            ceTe.DynamicPDF.Color bgTitoloOrange = tp.ChapterBackgroundColor;
            p[contpagine].Elements.Add(new Rectangle(37f, _margineUP + 2, 400, 17, 0, bgTitoloOrange));
            p[contpagine].Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Avvertenze e Glossario", 37f, _margineUP, 400f, 13f, _verdanaBold, _sizetitolo, RgbColor.White));
            _margineUP += 30;

            var txtPage3 = new FormattedTextArea(string.Empty, tp.GlossarioMarginRight, 145, 520, 700, new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic), 9f, true);
            var txtPage4 = new FormattedTextArea(string.Empty, tp.GlossarioMarginRight, 265, 520, 700, new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic), 9f, true);
            var txtPage5 = new FormattedTextArea(string.Empty, tp.GlossarioMarginRight, 115, 520, 700, new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic), 9f, true);
            var txtPage6 = new FormattedTextArea(string.Empty, tp.GlossarioMarginRight, 115, 520, 700, new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic), 9f, true);

            List<dataPage> dataPages = (List<dataPage>)TemplateGeneratorFactory.Construct(report.ToUpper(), tc.ToString().ToUpper(), Flagnqp, Flagprlrde, Flagpg);

            for (int i = 0; i < dataPages.Count; i++)
            {
                string _glossarioText = string.Empty;
                _margineUP = 150;
                foreach (var paragrafo in dataPages[i].paragraphs)
                {
                    _glossarioText = string.Empty;
                    if (paragrafo.newPage)
                    {
                        p.Add(new ImportedPage(pp.GetPage(1)));
                        _margineUP = 150;
                        contpagine++;
                    }
                    _glossarioText += paragrafo.paragraphTitle;
                    // The heading bar here is 520 wide, matching the text width, where the other
                    // overload uses 523.
                    p[contpagine].Elements.Add(new Rectangle(37f, _margineUP, 520, 17, 0, new RgbColor(232, 236, 237)));
                    p[contpagine].Elements.Add(new ceTe.DynamicPDF.PageElements.Label(_glossarioText, 42f, _margineUP + 5, 520f, 13f, _verdanaBold, _sizenoparagrafo, RgbColor.Red));
                    _margineUP += 20;
                    _glossarioText = string.Empty;
                    foreach (var sezIn in paragrafo.dataSections)
                    {
                        _glossarioText = string.Empty;
                        if (sezIn.newPage)
                        {
                            p.Add(new ImportedPage(pp.GetPage(1)));
                            _margineUP = 150;
                            contpagine++;
                            nextPage(p[contpagine], tp.GlossarioMarginRight + 5, _margineUP + 10);
                            _margineUP += 5;
                        }
                        if (sezIn.sectionText != null)
                        {
                            // Section text goes through the {{ }} conversion and the bank-name
                            // substitution before layout, as in the overload without a DocumentPDF.
                            _glossarioText = HtmlTagFormat(sezIn.sectionText).Replace("/$Banca$/", Rete(rete));
                            // The text area is 520 wide in this overload against 510 in the other,
                            // so the same text can wrap differently and give a different measured
                            // height.
                            FormattedTextArea txtGlossario = new FormattedTextArea(_glossarioText, tp.GlossarioMarginRight, _margineUP, 520, 100, new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic), _sizeparagrafo, true);
                            txtGlossario.Height = txtGlossario.GetRequiredHeight();
                            p[contpagine].Elements.Add(txtGlossario);
                            if (paragrafo.paragraphTitle == "Gli indicatori di valutazione")
                                _margineUP += txtGlossario.Height + 4;
                            else
                                _margineUP += txtGlossario.Height + 10;
                        }
                        if (sezIn.bulletPoints != null)
                        {
                            float _bulletlistheight = 10;
                            var ul = new UnorderedList(30f, _margineUP, 520f, _bulletlistheight, _verdana, _sizeparagrafo) { BulletStyle = ceTe.DynamicPDF.PageElements.UnorderedListStyle.Dash };
                            ul.ListItemTopMargin = 1f;
                            // Bullet items here have no bottom margin, so a list comes out
                            // slightly shorter than the same list in the other overload.
                            ul.ListItemBottomMargin = 0;
                            ul.TextAlign = TextAlign.Justify;
                            var ulglossario = ul;
                            ulglossario.RightIndent += 5;
                            foreach (var itemlist in sezIn.bulletPoints)
                            {
                                if (itemlist.Attribute("type") == null)
                                {
                                    if (itemlist.Attribute("style") != null)
                                    {
                                        if (itemlist.Attribute("style").Value.ToString().ToLower().Contains("disc")) ulglossario.BulletStyle = UnorderedListStyle.Disc;
                                        if (itemlist.Attribute("style").Value.ToString().ToLower().Contains("bold")) ulglossario.Font = family.Bold;
                                    }
                                    ulglossario.Items.Add(itemlist.Attribute("value").Value.ToString().Replace("/$Banca$/", Rete(rete)));
                                }
                                else
                                {
                                    if (!isAdeguato)
                                    {
                                        if (itemlist.Attribute("style") != null)
                                        {
                                            if (itemlist.Attribute("style").Value.ToString().ToLower().Contains("disc")) ulglossario.BulletStyle = UnorderedListStyle.Disc;
                                            if (itemlist.Attribute("style").Value.ToString().ToLower().Contains("bold")) ulglossario.Font = family.Bold;
                                        }
                                        ulglossario.Items.Add(itemlist.Attribute("value").Value.ToString().Replace("/$Banca$/", Rete(rete)));
                                    }
                                }
                            }
                            ulglossario.Height = ulglossario.GetRequiredHeight();
                            p[contpagine].Elements.Add(ulglossario);
                            _margineUP += ulglossario.Height + 10f;
                        }
                        if (sezIn.table != null)
                        {
                            // The section's own XML table content is not read; a DataTable with
                            // three string columns and two fixed rows is built here in its place.
                            DatiTabella dataLimitiConcentrazioneRischio = new DatiTabella();
                            DataTable tableVar95 = new DataTable();
                            tableVar95.Columns.Add(new DataColumn("DescrizioneSintetica", typeof(string)));
                            tableVar95.Columns.Add(new DataColumn("DescrizioneDettagliata", typeof(string)));
                            tableVar95.Columns.Add(new DataColumn("LimiteVaRMax", typeof(string)));
                           
                            // The VaR limits are display strings in Italian decimal format, not
                            // numbers, so they are printed exactly as written.
                            tableVar95.Rows.Add("Aggressivo", "Perseguire una forte crescita del capitale anche a fronte dell’assunzione di un livello di rischio molto elevato", "27,00%");
                            tableVar95.Rows.Add("Dinamico", "Perseguire una significativa crescita del capitale anche a fronte dell’assunzione di un elevato livello di rischio", "15,00%");
                           

                            dataLimitiConcentrazioneRischio.table = tableVar95;
                            // Placed at x 47 and the current cursor, like the table in the other
                            // overload; the three column widths 150, 275 and 75 add up to the same
                            // 500 points. The first argument of each Colonna is one of the
                            // DataColumn names above.
                            Tabella t = new Tabella(47f, _margineUP);
                            t.HeaderFont = 8;
                            t.Header = true;
                            t.Datasource = tableVar95;
                            t.Colonne.Add(new Colonna("DescrizioneSintetica", "Descrizione sintetica", 150, TipoAllineamento.SINISTRA, false, 7, false));
                            t.Colonne.Add(new Colonna("DescrizioneDettagliata", "Descrizione dettagliata", 275, TipoAllineamento.SINISTRA, false, 7, false));
                            t.Colonne.Add(new Colonna("LimiteVaRMax", "Limite VaR Max associato", 75, TipoAllineamento.DESTRA, false, 7, false));
                           
                            // The table is drawn through doc, not added to the current page in p.
                            // The cursor then moves by the height Tabella reports in
                            // AltezzaTabella, plus 10.
                            t.Draw(dataLimitiConcentrazioneRischio, doc, false);
                            _margineUP += t.AltezzaTabella + 10;
                        }
                        if (sezIn.newPage)
                        {
                            changePage(p[contpagine - 1], (int)503, _margineUP);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills titoloSezione, one heading per idSezioneG slot.
        /// </summary>
        private void fillTitoloSezione_NewGlossario()
        {
            titoloSezione[(int)idSezioneG.Avvertenze] = "Avvertenze e modalità di valutazione dell’adeguatezza del portafoglio";
            titoloSezione[(int)idSezioneG.Glossario] = "Glossario";
            titoloSezione[(int)idSezioneG.IndicatoriValutazione] = "Gli indicatori di valutazione";
            titoloSezione[(int)idSezioneG.ProfiliFinanziari] = "Profili finanziari e limiti di VaR massimo associati";
            titoloSezione[(int)idSezioneG.ProfiloEsperienza] = "Profilo di esperienza e conoscenza in materia di investimenti";
            titoloSezione[(int)idSezioneG.LimitiConcentrazione] = "Limiti vigenti di concentrazione per emittente";
        }

        /// <summary>
        /// Sets every titoloParagrafo slot, including empty strings for ProfiloEsperienza,
        /// LimitiConcentrazione and ProfiliFinanziari, whose paragraphs then open with an empty
        /// bold tag. It has to run before fillParagrafi_NewGlossario, which copies these titles
        /// into the paragraph text when it runs.
        /// </summary>
        private void fillTitoloParagrafo_NewGlossario()
        {
            //Indicatori e limiti di valutazione
            titoloParagrafo[(int)idCapitoloG.AreediBisogno] = "Aree di bisogno";
            titoloParagrafo[(int)idCapitoloG.AssetClass] = "Asset Class";
            titoloParagrafo[(int)idCapitoloG.Copertura] = "Copertura";
            titoloParagrafo[(int)idCapitoloG.PiramideAttuale] = "Piramide Attuale";
            titoloParagrafo[(int)idCapitoloG.PiramideModello] = "Piramide Modello";
            titoloParagrafo[(int)idCapitoloG.PossibileEvoluzionedelRendimento] = "Possibile Evoluzione del Rendimento";
            titoloParagrafo[(int)idCapitoloG.Profilofinanziario] = "Profilo finanziario";
            titoloParagrafo[(int)idCapitoloG.Rischiorelativo] = "Rischio relativo";
            titoloParagrafo[(int)idCapitoloG.VaR] = "VaR";
            titoloParagrafo[(int)idCapitoloG.AssetAllocation] = "Asset Allocation";
            titoloParagrafo[(int)idCapitoloG.PoliticaInvestimento] = "Politica d'Investimento";
            titoloParagrafo[(int)idCapitoloG.Rendimento] = "Rendimento";
            titoloParagrafo[(int)idCapitoloG.Risparmioamministrato] = "Risparmio amministrato";
            titoloParagrafo[(int)idCapitoloG.SICAV] = "SICAV";
            titoloParagrafo[(int)idCapitoloG.Tempominimoinvestimento] = "Tempo minimo d'investimento";
            titoloParagrafo[(int)idCapitoloG.Risparmiogestito] = "Risparmio gestito";
            titoloParagrafo[(int)idCapitoloG.Diversificazione] = "Diversificazione";
            titoloParagrafo[(int)idCapitoloG.RischiodiCredito] = "Rischio di Credito";
            titoloParagrafo[(int)idCapitoloG.Complessità] = "Complessità";
            titoloParagrafo[(int)idCapitoloG.Concentrazione] = "Concentrazione";
            titoloParagrafo[(int)idCapitoloG.ConcentrazioneEmittenti] = "Concentrazione Emittenti";
            titoloParagrafo[(int)idCapitoloG.ConcentrazioneProdotti] = "Concentrazione Prodotti Complessi";
            //Indicatori di Valutazione
            titoloParagrafo[(int)idCapitoloG.MovimentiDaSsservazionePrecedente] = "Movimenti da osservazione precedente";
            titoloParagrafo[(int)idCapitoloG.Investimentiincorso] = "Investimenti in corso";
            titoloParagrafo[(int)idCapitoloG.Operazioniincorso] = "Operazioni in corso";
            titoloParagrafo[(int)idCapitoloG.Saldocontabileesaldodisponibile] = "Saldo contabile e saldo disponibile";
            //Profili Finanziari 
            titoloParagrafo[(int)idCapitoloG.RischiodiCreditoNew] = "Rischio di Credito";
            titoloParagrafo[(int)idCapitoloG.ComplessitàNew] = "Complessità";
            titoloParagrafo[(int)idCapitoloG.Esposizionevalutaria] = "Esposizione valutaria";
            titoloParagrafo[(int)idCapitoloG.MinusvalenzaPlusvalenza] = "Minusvalenza/Plusvalenza";
            titoloParagrafo[(int)idCapitoloG.ProfiloEsperienza] = "";
            titoloParagrafo[(int)idCapitoloG.Frequenza] = "Frequenza";
            titoloParagrafo[(int)idCapitoloG.RischiodiMercato] = "Rischio Mercato";
            titoloParagrafo[(int)idCapitoloG.LimitiConcentrazione] = "";
            titoloParagrafo[(int)idCapitoloG.Liquidita] = "Liquidità/Liquidabilità (Orizzonte temporali degli investimenti)";
            titoloParagrafo[(int)idCapitoloG.ProfiliFinanziari] = "";
        }

        /// <summary>
        /// Sets the same titles as the new-glossary version up to MinusvalenzaPlusvalenza and
        /// leaves the last six slots as they were: null on a fresh instance, or the earlier values
        /// if the other title method ran first.
        /// </summary>
        private void fillTitoloParagrafo_Glossario()
        {
            //Indicatori e limiti di valutazione
            titoloParagrafo[(int)idCapitoloG.AreediBisogno] = "Aree di bisogno";
            titoloParagrafo[(int)idCapitoloG.AssetClass] = "Asset Class";
            titoloParagrafo[(int)idCapitoloG.Copertura] = "Copertura";
            titoloParagrafo[(int)idCapitoloG.PiramideAttuale] = "Piramide Attuale";
            titoloParagrafo[(int)idCapitoloG.PiramideModello] = "Piramide Modello";
            titoloParagrafo[(int)idCapitoloG.PossibileEvoluzionedelRendimento] = "Possibile Evoluzione del Rendimento";
            titoloParagrafo[(int)idCapitoloG.Profilofinanziario] = "Profilo finanziario";
            titoloParagrafo[(int)idCapitoloG.Rischiorelativo] = "Rischio relativo";
            titoloParagrafo[(int)idCapitoloG.VaR] = "VaR";
            titoloParagrafo[(int)idCapitoloG.AssetAllocation] = "Asset Allocation";
            titoloParagrafo[(int)idCapitoloG.PoliticaInvestimento] = "Politica d'Investimento";
            titoloParagrafo[(int)idCapitoloG.Rendimento] = "Rendimento";
            titoloParagrafo[(int)idCapitoloG.Risparmioamministrato] = "Risparmio amministrato";
            titoloParagrafo[(int)idCapitoloG.SICAV] = "SICAV";
            titoloParagrafo[(int)idCapitoloG.Tempominimoinvestimento] = "Tempo minimo d'investimento";
            titoloParagrafo[(int)idCapitoloG.Risparmiogestito] = "Risparmio gestito";
            titoloParagrafo[(int)idCapitoloG.Diversificazione] = "Diversificazione";
            titoloParagrafo[(int)idCapitoloG.RischiodiCredito] = "Rischio di Credito";
            titoloParagrafo[(int)idCapitoloG.Complessità] = "Complessità";
            titoloParagrafo[(int)idCapitoloG.Concentrazione] = "Concentrazione";
            titoloParagrafo[(int)idCapitoloG.ConcentrazioneEmittenti] = "Concentrazione Emittenti";
            titoloParagrafo[(int)idCapitoloG.ConcentrazioneProdotti] = "Concentrazione Prodotti Complessi";
            //Indicatori di Valutazione
            titoloParagrafo[(int)idCapitoloG.MovimentiDaSsservazionePrecedente] = "Movimenti da osservazione precedente";
            titoloParagrafo[(int)idCapitoloG.Investimentiincorso] = "Investimenti in corso";
            titoloParagrafo[(int)idCapitoloG.Operazioniincorso] = "Operazioni in corso";
            titoloParagrafo[(int)idCapitoloG.Saldocontabileesaldodisponibile] = "Saldo contabile e saldo disponibile";
            //Profili Finanziari 
            titoloParagrafo[(int)idCapitoloG.RischiodiCreditoNew] = "Rischio di Credito";
            titoloParagrafo[(int)idCapitoloG.ComplessitàNew] = "Complessità";
            titoloParagrafo[(int)idCapitoloG.Esposizionevalutaria] = "Esposizione valutaria";
            titoloParagrafo[(int)idCapitoloG.MinusvalenzaPlusvalenza] = "Minusvalenza/Plusvalenza";
        }

        /// <summary>
        /// Builds each glossary entry as a bold heading followed by a justified paragraph, taking
        /// the heading from titoloParagrafo at call time; a title changed afterwards does not
        /// update text that has already been built.
        /// </summary>
        private void fillParagrafi_NewGlossario()
        {
            paragrafiG[(int)idCapitoloG.AreediBisogno] = "\r\n<b>" + titoloParagrafo[(int)idCapitoloG.AreediBisogno] + "</b>\r\n<p align=\"justify\">" +
                "Sei classifica le esigenze finanziarie dell'investitore in sei diverse aree di bisogno. Ciascuna di esse possiede caratteristiche proprie in termini di obiettivi, rischio, ed orizzonte temporale. Sono state individuate le seguenti aree:</p>";
            paragrafiG[(int)idCapitoloG.AssetClass] = "\r\n<b>" + titoloParagrafo[(int)idCapitoloG.AssetClass] + "</b>\r\n<p align=\"justify\">" +
                "Possono essere definite come insieme di strumenti finanziari con caratteristiche omogenee in termini di tipologia, divisa di negoziazione, area geografica, ecc. Sei distingue quattro “Macro Asset Class” (Azionario, Obbligazionario, Monetario, Altro), ciascuna delle quali è scomponibile in un ulteriore livello di dettaglio.</p>";
            paragrafiG[(int)idCapitoloG.Copertura] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Copertura] + "</b><p align=\"justify\">Indica la percentuale di portafoglio per la quale è stato possibile calcolare l'indicatore di rischio VaR.</p>\r\n";
            paragrafiG[(int)idCapitoloG.PiramideAttuale] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.PiramideAttuale] + "</b><p align=\"justify\">Fornisce un'indicazione di come le risorse finanziarie dell'investitore sono attualmente destinate a ciascuna area di bisogno per soddisfare al meglio le sue esigenze finanziarie.</p>";
            paragrafiG[(int)idCapitoloG.PiramideModello] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.PiramideModello] + "</b><p align=\"justify\">Rappresenta un indicatore di come le risorse finanziarie dell'investitore dovrebbero essere idealmente destinate a ciascuna area di bisogno per soddisfare al meglio le sue esigenze finanziarie.</p>";
            paragrafiG[(int)idCapitoloG.PossibileEvoluzionedelRendimento] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.PossibileEvoluzionedelRendimento] + "</b><p align=\"justify\">Il grafico mostra una stima della variabilità del rendimento di un portafoglio in un determinato orizzonte temporale secondo diverse ipotesi di rendimento. I valori rappresentati sono stati determinati sulla base di proiezioni probabilistiche basate sull'andamento storico dei mercati finanziari. Al di sopra dello scenario pessimistico sono compresi i rendimenti statisticamente osservati in almeno 95 casi su 100. Al di sopra dello scenario ottimistico quelli osservati in corrispondenza di 5 casi su 100</p>";
            paragrafiG[(int)idCapitoloG.Profilofinanziario] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Profilofinanziario] + "</b><p align=\"justify\">Viene determinato per ogni investitore tenendo conto della sua situazione finanziaria, della sua propensione al rischio, dei suoi obiettivi e della sua esperienza in materia di investimenti. Ogni profilo è rappresentato su una scala di valori compresi tra \"prudente (1)\" e \"aggressivo (5)\". A ciascun profilo corrisponde un livello di rischiosità massima espresso in termini di VaR.</p>";
            paragrafiG[(int)idCapitoloG.Rischiorelativo] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Rischiorelativo] + "</b><p align=\"justify\">Indica, in percentuale, il rapporto tra la rischiosità del capitale allocato su un'area di bisogno rispetto alla rischiosità dell'intero patrimonio.</p>";
            paragrafiG[(int)idCapitoloG.VaR] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.VaR] + "</b><p align=\"justify\">Espresso in percentuale, è una stima probabilistica della massima perdita potenziale (in termini di variazione percentuale del valore investito) che ci si attende di subire con un certo livello di probabilità (95%) su un orizzonte temporale definito (tre mesi). Il valore di VaR non costituisce in alcun modo garanzia sull'andamento futuro; tale misura è infatti stimata sulla base dell'andamento delle variabili di mercato storicamente osservate. Pertanto la rischiosità effettiva può essere superiore a quella stimata in relazione ad eventi statisticamente non prevedibili.</p>";

            paragrafiG[(int)idCapitoloG.AssetAllocation] = "\r\n<b>" + titoloParagrafo[(int)idCapitoloG.AssetAllocation] + "</b><p align=\"justify\">Indica la suddivisione del portafoglio tra le varie classi di attività finanziarie, quali azioni, obbligazioni e altri strumenti finanziari.</P>\r\n";
            paragrafiG[(int)idCapitoloG.PoliticaInvestimento] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.PoliticaInvestimento] + "</b><p align=\"justify\">Negli strumenti di risparmio gestito, indica la strategia adottata dal gestore. \"Sei\" classifica gli investimenti secondo due strategie alternative: la politica \"contro benchmark\" e la politica \"flessibile/total return\"." +
                                                                                             "Nel primo caso il gestore tende a replicare un'asset allocation di riferimento, tipicamente rappresentata da un insieme di indici di mercato (ad es. l'indice del mercato azionario europeo, l'indice del mercato obbligazionario americano,ecc.).\r\n" +
                                                                                             "La seconda è invece slegata da precisi riferimenti in termini di asset allocation (ad esempio può avere come obiettivo la generazione di un rendimento assoluto indipendentemente dalle condizioni di mercato, attraverso un'asset allocation dinamica ed un rigoroso controllo del rischio).</P>";
            paragrafiG[(int)idCapitoloG.Rendimento] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Rendimento] + "</b><p align=\"justify\">Rappresenta il rendimento percentuale di un investimento considerando i flussi monetari da esso generati. L'indicatore di performance utilizzato è il TIR (Tasso Interno di Rendimento).</p>";
            paragrafiG[(int)idCapitoloG.Risparmioamministrato] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Risparmioamministrato] + "</b><p align=\"justify\">E' l'insieme degli investimenti in titoli e altri strumenti finanziari per i quali non è prevista una delega a professionisti per la gestione del portafoglio (es. azioni, obbligazioni, ecc).</p>";
            paragrafiG[(int)idCapitoloG.SICAV] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.SICAV] + "</b><p align=\"justify\">Società di Investimento a Capitale Variabile, ovvero società per azioni con obiettivo unico l'investimento collettivo del patrimonio raccolto attraverso un'offerta al pubblico delle proprie azioni.\r\n" +
                                                                                   "Il capitale di una SICAV non è fisso, ma variabile in funzione delle nuove sottoscrizioni e delle richieste di rimborso.</p>";
            paragrafiG[(int)idCapitoloG.Tempominimoinvestimento] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Tempominimoinvestimento] + "</b><p align=\"justify\">Indica una stima di quanti anni occorrono, a partire dall'inizio dell'investimento, per azzerare la perdita prevista in un'ipotesi pessimistica di rendimento (ossia il rendimento osservato statisticamente in almeno 95 casi su 100).</p>";
            paragrafiG[(int)idCapitoloG.Risparmiogestito] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Risparmiogestito] + "</b><p align=\"justify\">E' il complesso di attività affidate a terzi professionisti, sia in forma collettiva che individuale (es. fondi comuni di investimento, gestioni patrimoniali, polizze unit linked, ecc).</p>";


            paragrafiG[(int)idCapitoloG.Diversificazione] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Diversificazione] + "</b><p align=\"justify\">Indica quanto il portafoglio sia diversificato in termini di asset class di riferimento degli strumenti in portafoglio (ad es. per mercato, settore, valuta). Un portafoglio che investe in asset class eterogenee fra loro è un portafoglio ben diversificato. Il beneficio di diversificazione rappresenta il minor rischio di un portafoglio rispetto alla rischiosità dei singoli titoli che lo compongono. Pertanto se la diversificazione è del 40% allora la rischiosità di quel portafoglio è del 40% inferiore rispetto alla rischiosità dei singoli titoli che lo compongono.</p>";
            paragrafiG[(int)idCapitoloG.RischiodiCredito] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.RischiodiCredito] + "</b><p align=\"justify\">E' possibile assegnare a ciascun titolo una classe di rischio crescente in funzione del suo livello di rischio credito, determinato tramite metodologia quantitativa sulla base della probabilità di insolvenza (default probability) e del tasso atteso di perdita in caso di insolvenza; la classe di rischio credito attribuita al titolo sarà tanto più alta, quanto maggiori saranno la probabilità di insolvenza e la perdita attesa.</p>";
            paragrafiG[(int)idCapitoloG.Complessità] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Complessità] + "</b><p align=\"justify\">Rappresentata in classi di complessità crescenti (Bassa, Media e Alta), fornisce un’indicazione circa la complessità di uno strumento finanziario; sulla base dell’esperienza e conoscenza del cliente (derivante dalle risposte al questionario di profilatura) si determina l’insieme di strumenti finanziari che si reputano a lui adeguati. La valutazione per Complessità non considera i prodotti sottoscritti prima del 10 marzo 2010 e non più collocabili.</p>";


            paragrafiG[(int)idCapitoloG.ConcentrazioneProdotti] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.ConcentrazioneProdotti] + "</b><p align=\"justify\">Espresso in percentuale, rappresenta la quota di patrimonio totale investita in prodotti a complessità Alta e Molto Alta.</p>";
            paragrafiG[(int)idCapitoloG.Concentrazione] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Concentrazione] + "</b><p align=\"justify\">Espresso in percentuale, rappresenta la quota del patrimonio totale relativa a ciascun emittente (si fa riferimento alla somma di titoli azionari e obbligazionari di uno stesso emittente).</p>";
            paragrafiG[(int)idCapitoloG.ConcentrazioneEmittenti] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.ConcentrazioneEmittenti] + "</b><p align=\"justify\">Espresso in percentuale, rappresenta la quota del patrimonio totale relativa a ciascun emittente (si fa riferimento alla somma di titoli azionari e obbligazionari di uno stesso emittente).</p>";
            paragrafiG[(int)idCapitoloG.MovimentiDaSsservazionePrecedente] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.MovimentiDaSsservazionePrecedente] + "</b><p align=\"justify\">La voce “Movimenti da osservazione precedente”, presente nella sezione “Evoluzione del controvalore” del documento, rappresenta la somma algebrica delle movimentazioni intercorse sul portafoglio nel trimestre di riferimento tra cui i movimenti su conto corrente, gli apporti e le liquidazioni su prodotti in portafoglio, le nuove sottoscrizioni. Non vengono conteggiate all’interno di tale voce le operazioni in corso. Per i monitoraggi avviati dopo il 1 ottobre 2011, la voce “Movimenti da osservazione precedente” è disponibile anche per le movimentazioni intercorse dall’avvio del monitoraggio al trimestre precedente a quello di riferimento. Per ulteriori dettagli in merito può contattare il suo private banker.</p>";


            paragrafiG[(int)idCapitoloG.Investimentiincorso] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Investimentiincorso] + "</b><p align=\"justify\">Rappresentano gli investimenti avviati e non ancora conclusi; per questo motivo non possono essere inclusi nelle risorse finanziarie.</p>";
            paragrafiG[(int)idCapitoloG.Operazioniincorso] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Operazioniincorso] + "</b><p align=\"justify\">È la somma, in valore assoluto, degli investimenti e disinvestimenti in corso di perfezionamento.</p>";
            paragrafiG[(int)idCapitoloG.Saldocontabileesaldodisponibile] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Saldocontabileesaldodisponibile] + "</b><p align=\"justify\">Il saldo contabile è il risultato della somma algebrica delle operazioni già addebitate/accreditate in conto ad una certa data. Il saldo disponibile corrisponde a quanto può essere effettivamente utilizzato. I due saldi possono essere diversi in quanto il disponibile, a differenza del contabile, tiene conto -ad esempio- di operazioni contabilizzate e non ancora disponibili, di importi prenotati e non ancora contabilizzati e dei fidi.</p>";

            paragrafiG[(int)idCapitoloG.RischiodiCreditoNew] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.RischiodiCreditoNew] + "</b><p align=\"justify\">E' possibile assegnare a ciascun titolo una classe di rischio crescente (1,2,3 e maggiore di 3) in funzione del suo livello di rischio credito, determinato tramite metodologia quantitativa sulla base della probabilità di insolvenza (default probability) e del tasso atteso di perdita in caso di insolvenza; la classe di rischio credito attribuita al titolo sarà tanto più alta,quanto maggiori saranno la probabilità di insolvenza e la perdita attesa.</p>";
            // ComplessitàNew takes its heading from the Complessità slot, which holds the same
            // text in both title fill methods.
            paragrafiG[(int)idCapitoloG.ComplessitàNew] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Complessità] + "</b><p align=\"justify\">Rappresentata in classi di complessità crescenti (Minima, Bassa, Media, Alta, Molto Alta), fornisce un’indicazione circa la complessità di uno strumento finanziario; sulla base dell’esperienza e conoscenza del cliente (derivante dalle risposte al questionario di profilatura) si determina l’insieme di strumenti finanziari che si reputano a lui adeguati. La valutazione per Complessità non considera i prodotti sottoscritti prima del 10 marzo 2010 e non più collocabili.</p>";
            paragrafiG[(int)idCapitoloG.Esposizionevalutaria] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Esposizionevalutaria] + "</b><p align=\"justify\">Rappresenta l’esposizione alle valute in cui sono denominati gli strumenti finanziari che compongono il portafoglio di un fondo d’investimento e l’eventuale utilizzo di strategie di copertura su tali valute volte a ridurre l’effetto causato sui rendimenti dalle fluttuazioni dei tassi di cambio. I movimenti valutari possono infatti influenzare i rendimenti di un fondo d’investimento principalmente in due modi: sul valore della quota, nel caso di fondi denominati in una valuta diversa dalla valuta dell’investitore (per esempio un fondo denominato in Dollari Usa per l’investitore italiano); sugli strumenti finanziari sottostanti, nel caso di fondi che investono in sottostanti denominati in diverse valute (le oscillazioni tra le valute degli strumenti in portafoglio e la valuta base del fondo influenzano il risultato finale).</p>";
            paragrafiG[(int)idCapitoloG.MinusvalenzaPlusvalenza] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.MinusvalenzaPlusvalenza] + "</b><p align=\"justify\">la minusvalenza (capital loss) o la plusvalenza (capital gain) rappresentano rispettivamente il saldo negativo o positivo derivante dalla compravendita di valori mobiliari.</p>";
            paragrafiG[(int)idCapitoloG.ProfiloEsperienza] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.ProfiloEsperienza] + "</b><p align=\"justify\">Con riguardo al livello di esperienza e conoscenza in materia di investimenti, Eltara determina il profilo in base ad una scala di 5 livelli. Il livello viene assegnato sia sulla base delle risposte fornite nel questionario di profilatura, sia in base alle esperienze di investimento rilevate negli archivi interni della Banca. Di seguito si riporta la scala dei profili di esperienza e conoscenza:</ p>";
            paragrafiG[(int)idCapitoloG.Frequenza] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Frequenza] + "</b><p align=\"justify\">Viene verificato che nel trimestre non siano state effettuate operazioni in numero superiore ai limiti definiti dalla Banca in base  alla dimensione del portafoglio amministrato e al livello di esperienza e conoscenza dell’investitore.</ p>";
            paragrafiG[(int)idCapitoloG.RischiodiMercato] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.RischiodiMercato] + "</b><p align=\"justify\">È misurato attraverso il VaR (Value at Risk) e viene verificato che il VaR dell’intero portafoglio non sia superiore al livello massimo  di VaR associato al profilo finanziario dell’investitore.</ p>";
            paragrafiG[(int)idCapitoloG.LimitiConcentrazione] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.LimitiConcentrazione] + "</b><p align=\"justify\">Di seguito evidenziamo i limiti di concentrazione per emittente, tipologia strumento ed eventuali franchigie previste dalla Banca:</ p>";
            paragrafiG[(int)idCapitoloG.Liquidita] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Liquidita] + "</b><p align=\"justify\">Viene verificata la coerenza degli orizzonti temporali degli strumenti in portafoglio con la ripartizione del portafoglio in orizzonti  temporali indicata dal cliente in sede di profilatura.</ p>";
            paragrafiG[(int)idCapitoloG.ProfiliFinanziari] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.ProfiliFinanziari] + "</b><p align=\"justify\">Con riguardo al profilo finanziario, Eltara aggiorna periodicamente (almeno ogni 3 anni) i profili assegnati alla clientela, verificando l’attualità delle informazioni fornite dal cliente.<br>Eltara individua 5 profili finanziari, differenziati a seconda del profilo di rischio complessivo, assegnati al cliente sulla base delle risposte fornite dallo stesso al questionario di profilatura. Di seguito si riportano le descrizioni sintetiche degli obiettivi di investimento associati a ciascun profilo:</ p>";
        }

        /// <summary>
        /// Older variant: the same bodies for the first 30 slots, with AreediBisogno starting
        /// without leading line breaks, and nothing written to the six slots from ProfiloEsperienza
        /// on.
        /// </summary>
        private void fillParagrafi_Glossario()
        {
            paragrafiG[(int)idCapitoloG.AreediBisogno] = "<b>" + titoloParagrafo[(int)idCapitoloG.AreediBisogno] + "</b>\r\n<p align=\"justify\">" +
                "Sei classifica le esigenze finanziarie dell'investitore in sei diverse aree di bisogno. Ciascuna di esse possiede caratteristiche proprie in termini di obiettivi, rischio, ed orizzonte temporale. Sono state individuate le seguenti aree:</p>";
            paragrafiG[(int)idCapitoloG.AssetClass] = "\r\n<b>" + titoloParagrafo[(int)idCapitoloG.AssetClass] + "</b>\r\n<p align=\"justify\">" +
                "Possono essere definite come insieme di strumenti finanziari con caratteristiche omogenee in termini di tipologia, divisa di negoziazione, area geografica, ecc. Sei distingue quattro “Macro Asset Class” (Azionario, Obbligazionario, Monetario, Altro), ciascuna delle quali è scomponibile in un ulteriore livello di dettaglio.</p>";
            paragrafiG[(int)idCapitoloG.Copertura] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Copertura] + "</b><p align=\"justify\">Indica la percentuale di portafoglio per la quale è stato possibile calcolare l'indicatore di rischio VaR</p>";
            paragrafiG[(int)idCapitoloG.PiramideAttuale] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.PiramideAttuale] + "</b><p align=\"justify\">Fornisce un'indicazione di come le risorse finanziarie dell'investitore sono attualmente destinate a ciascuna area di bisogno per soddisfare al meglio le sue esigenze finanziarie.</p>";
            paragrafiG[(int)idCapitoloG.PiramideModello] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.PiramideModello] + "</b><p align=\"justify\">Rappresenta un indicatore di come le risorse finanziarie dell'investitore dovrebbero essere idealmente destinate a ciascuna area di bisogno per soddisfare al meglio le sue esigenze finanziarie.</p>";
            paragrafiG[(int)idCapitoloG.PossibileEvoluzionedelRendimento] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.PossibileEvoluzionedelRendimento] + "</b><p align=\"justify\">Il grafico mostra una stima della variabilità del rendimento di un portafoglio in un determinato orizzonte temporale secondo diverse ipotesi di rendimento. I valori rappresentati sono stati determinati sulla base di proiezioni probabilistiche basate sull'andamento storico dei mercati finanziari. Al di sopra dello scenario pessimistico sono compresi i rendimenti statisticamente osservati in almeno 95 casi su 100. Al di sopra dello scenario ottimistico quelli osservati in corrispondenza di 5 casi su 100</p>";
            paragrafiG[(int)idCapitoloG.Profilofinanziario] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Profilofinanziario] + "</b><p align=\"justify\">Viene determinato per ogni investitore tenendo conto della sua situazione finanziaria, della sua propensione al rischio, dei suoi obiettivi e della sua esperienza in materia di investimenti. Ogni profilo è rappresentato su una scala di valori compresi tra \"prudente (1)\" e \"aggressivo (5)\". A ciascun profilo corrisponde un livello di rischiosità massima espresso in termini di VaR.</p>";
            paragrafiG[(int)idCapitoloG.Rischiorelativo] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Rischiorelativo] + "</b><p align=\"justify\">Indica, in percentuale, il rapporto tra la rischiosità del capitale allocato su un'area di bisogno rispetto alla rischiosità dell'intero patrimonio.</p>";
            paragrafiG[(int)idCapitoloG.VaR] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.VaR] + "</b><p align=\"justify\">Espresso in percentuale, è una stima probabilistica della massima perdita potenziale (in termini di variazione percentuale del valore investito) che ci si attende di subire con un certo livello di probabilità (95%) su un orizzonte temporale definito (tre mesi). Il valore di VaR non costituisce in alcun modo garanzia sull'andamento futuro; tale misura è infatti stimata sulla base dell'andamento delle variabili di mercato storicamente osservate. Pertanto la rischiosità effettiva può essere superiore a quella stimata in relazione ad eventi statisticamente non prevedibili.</p>";

            paragrafiG[(int)idCapitoloG.AssetAllocation] = "\r\n<b>" + titoloParagrafo[(int)idCapitoloG.AssetAllocation] + "</b><p align=\"justify\">Indica la suddivisione del portafoglio tra le varie classi di attività finanziarie, quali azioni, obbligazioni e altri strumenti finanziari.</P>\r\n";
            paragrafiG[(int)idCapitoloG.PoliticaInvestimento] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.PoliticaInvestimento] + "</b><p align=\"justify\">Negli strumenti di risparmio gestito, indica la strategia adottata dal gestore. \"Sei\" classifica gli investimenti secondo due strategie alternative: la politica \"contro benchmark\" e la politica \"flessibile/total return\"." +
                                                                                             "Nel primo caso il gestore tende a replicare un'asset allocation di riferimento, tipicamente rappresentata da un insieme di indici di mercato (ad es. l'indice del mercato azionario europeo, l'indice del mercato obbligazionario americano,ecc.).\r\n" +
                                                                                             "La seconda è invece slegata da precisi riferimenti in termini di asset allocation (ad esempio può avere come obiettivo la generazione di un rendimento assoluto indipendentemente dalle condizioni di mercato, attraverso un'asset allocation dinamica ed un rigoroso controllo del rischio).</P>";
            paragrafiG[(int)idCapitoloG.Rendimento] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Rendimento] + "</b><p align=\"justify\">Rappresenta il rendimento percentuale di un investimento considerando i flussi monetari da esso generati. L'indicatore di performance utilizzato è il TIR (Tasso Interno di Rendimento).</p>";
            paragrafiG[(int)idCapitoloG.Risparmioamministrato] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Risparmioamministrato] + "</b><p align=\"justify\">E' l'insieme degli investimenti in titoli e altri strumenti finanziari per i quali non è prevista una delega a professionisti per la gestione del portafoglio (es. azioni, obbligazioni, ecc).</p>";
            paragrafiG[(int)idCapitoloG.SICAV] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.SICAV] + "</b><p align=\"justify\">Società di Investimento a Capitale Variabile, ovvero società per azioni con obiettivo unico l'investimento collettivo del patrimonio raccolto attraverso un'offerta al pubblico delle proprie azioni.\r\n" +
                                                                                   "Il capitale di una SICAV non è fisso, ma variabile in funzione delle nuove sottoscrizioni e delle richieste di rimborso.</p>";
            paragrafiG[(int)idCapitoloG.Tempominimoinvestimento] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Tempominimoinvestimento] + "</b><p align=\"justify\">Indica una stima di quanti anni occorrono, a partire dall'inizio dell'investimento, per azzerare la perdita prevista in un'ipotesi pessimistica di rendimento (ossia il rendimento osservato statisticamente in almeno 95 casi su 100).</p>";
            paragrafiG[(int)idCapitoloG.Risparmiogestito] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Risparmiogestito] + "</b><p align=\"justify\">E' il complesso di attività affidate a terzi professionisti, sia in forma collettiva che individuale (es. fondi comuni di investimento, gestioni patrimoniali, polizze unit linked, ecc).</p>";


            paragrafiG[(int)idCapitoloG.Diversificazione] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Diversificazione] + "</b><p align=\"justify\">Indica quanto il portafoglio sia diversificato in termini di asset class di riferimento degli strumenti in portafoglio (ad es. per mercato, settore, valuta). Un portafoglio che investe in asset class eterogenee fra loro è un portafoglio ben diversificato. Il beneficio di diversificazione rappresenta il minor rischio di un portafoglio rispetto alla rischiosità dei singoli titoli che lo compongono. Pertanto se la diversificazione è del 40% allora la rischiosità di quel portafoglio è del 40% inferiore rispetto alla rischiosità dei singoli titoli che lo compongono.</p>";
            paragrafiG[(int)idCapitoloG.RischiodiCredito] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.RischiodiCredito] + "</b><p align=\"justify\">E' possibile assegnare a ciascun titolo una classe di rischio crescente in funzione del suo livello di rischio credito, determinato tramite metodologia quantitativa sulla base della probabilità di insolvenza (default probability) e del tasso atteso di perdita in caso di insolvenza; la classe di rischio credito attribuita al titolo sarà tanto più alta, quanto maggiori saranno la probabilità di insolvenza e la perdita attesa.</p>";
            paragrafiG[(int)idCapitoloG.Complessità] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Complessità] + "</b><p align=\"justify\">Rappresentata in classi di complessità crescenti (Bassa, Media e Alta), fornisce un’indicazione circa la complessità di uno strumento finanziario; sulla base dell’esperienza e conoscenza del cliente (derivante dalle risposte al questionario di profilatura) si determina l’insieme di strumenti finanziari che si reputano a lui adeguati. La valutazione per Complessità non considera i prodotti sottoscritti prima del 10 marzo 2010 e non più collocabili.</p>";


            paragrafiG[(int)idCapitoloG.ConcentrazioneProdotti] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.ConcentrazioneProdotti] + "</b><p align=\"justify\">Espresso in percentuale, rappresenta la quota di patrimonio totale investita in prodotti a complessità Alta e Molto Alta.</p>";
            paragrafiG[(int)idCapitoloG.Concentrazione] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Concentrazione] + "</b><p align=\"justify\">Espresso in percentuale, rappresenta la quota del patrimonio totale relativa a ciascun emittente (si fa riferimento alla somma di titoli azionari e obbligazionari di uno stesso emittente).</p>";
            paragrafiG[(int)idCapitoloG.ConcentrazioneEmittenti] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.ConcentrazioneEmittenti] + "</b><p align=\"justify\">Espresso in percentuale, rappresenta la quota del patrimonio totale relativa a ciascun emittente (si fa riferimento alla somma di titoli azionari e obbligazionari di uno stesso emittente).</p>";
            paragrafiG[(int)idCapitoloG.MovimentiDaSsservazionePrecedente] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.MovimentiDaSsservazionePrecedente] + "</b><p align=\"justify\">La voce “Movimenti da osservazione precedente”, presente nella sezione “Evoluzione del controvalore” del documento, rappresenta la somma algebrica delle movimentazioni intercorse sul portafoglio nel trimestre di riferimento tra cui i movimenti su conto corrente, gli apporti e le liquidazioni su prodotti in portafoglio, le nuove sottoscrizioni. Non vengono conteggiate all’interno di tale voce le operazioni in corso. Per i monitoraggi avviati dopo il 1 ottobre 2011, la voce “Movimenti da osservazione precedente” è disponibile anche per le movimentazioni intercorse dall’avvio del monitoraggio al trimestre precedente a quello di riferimento. Per ulteriori dettagli in merito può contattare il suo private banker.</p>";


            paragrafiG[(int)idCapitoloG.Investimentiincorso] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Investimentiincorso] + "</b><p align=\"justify\">Rappresentano gli investimenti avviati e non ancora conclusi; per questo motivo non possono essere inclusi nelle risorse finanziarie.</p>";
            paragrafiG[(int)idCapitoloG.Operazioniincorso] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Operazioniincorso] + "</b><p align=\"justify\">È la somma, in valore assoluto, degli investimenti e disinvestimenti in corso di perfezionamento.</p>";
            paragrafiG[(int)idCapitoloG.Saldocontabileesaldodisponibile] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Saldocontabileesaldodisponibile] + "</b><p align=\"justify\">Il saldo contabile è il risultato della somma algebrica delle operazioni già addebitate/accreditate in conto ad una certa data. Il saldo disponibile corrisponde a quanto può essere effettivamente utilizzato. I due saldi possono essere diversi in quanto il disponibile, a differenza del contabile, tiene conto -ad esempio- di operazioni contabilizzate e non ancora disponibili, di importi prenotati e non ancora contabilizzati e dei fidi.</p>";

            paragrafiG[(int)idCapitoloG.RischiodiCreditoNew] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.RischiodiCreditoNew] + "</b><p align=\"justify\">E' possibile assegnare a ciascun titolo una classe di rischio crescente (1,2,3 e maggiore di 3) in funzione del suo livello di rischio credito, determinato tramite metodologia quantitativa sulla base della probabilità di insolvenza (default probability) e del tasso atteso di perdita in caso di insolvenza; la classe di rischio credito attribuita al titolo sarà tanto più alta,quanto maggiori saranno la probabilità di insolvenza e la perdita attesa.</p>";
            paragrafiG[(int)idCapitoloG.ComplessitàNew] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Complessità] + "</b><p align=\"justify\">Rappresentata in classi di complessità crescenti (Minima, Bassa, Media, Alta, Molto Alta), fornisce un’indicazione circa la complessità di uno strumento finanziario; sulla base dell’esperienza e conoscenza del cliente (derivante dalle risposte al questionario di profilatura) si determina l’insieme di strumenti finanziari che si reputano a lui adeguati. La valutazione per Complessità non considera i prodotti sottoscritti prima del 10 marzo 2010 e non più collocabili.</p>";
            paragrafiG[(int)idCapitoloG.Esposizionevalutaria] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.Esposizionevalutaria] + "</b><p align=\"justify\">Rappresenta l’esposizione alle valute in cui sono denominati gli strumenti finanziari che compongono il portafoglio di un fondo d’investimento e l’eventuale utilizzo di strategie di copertura su tali valute volte a ridurre l’effetto causato sui rendimenti dalle fluttuazioni dei tassi di cambio. I movimenti valutari possono infatti influenzare i rendimenti di un fondo d’investimento principalmente in due modi: sul valore della quota, nel caso di fondi denominati in una valuta diversa dalla valuta dell’investitore (per esempio un fondo denominato in Dollari Usa per l’investitore italiano); sugli strumenti finanziari sottostanti, nel caso di fondi che investono in sottostanti denominati in diverse valute (le oscillazioni tra le valute degli strumenti in portafoglio e la valuta base del fondo influenzano il risultato finale).</p>";
            paragrafiG[(int)idCapitoloG.MinusvalenzaPlusvalenza] = "\r\n\r\n<b>" + titoloParagrafo[(int)idCapitoloG.MinusvalenzaPlusvalenza] + "</b><p align=\"justify\">la minusvalenza (capital loss) o la plusvalenza (capital gain) rappresentano rispettivamente il saldo negativo o positivo derivante dalla compravendita di valori mobiliari.</p>";
        }

        /// <summary>
        /// The AreediBisogno paragraph ends by introducing a list of areas; these six lines name
        /// them, in that order.
        /// </summary>
        private void fillBullet_Glossario()
        {
            bulletG = new string[6];
            bulletG[0] = "Protezione: per identificare le esigenze di copertura e studiare le soluzioni più idonee";
            bulletG[1] = "Liquidità: per definire la parte di capitale necessaria a far fronte alle spese immediate";
            bulletG[2] = "Riserva: per proteggere il capitale dall'inflazione, con livello di rischio controllato";
            bulletG[3] = "Previdenza: per identificare e coprire le esigenze previdenziali";
            bulletG[4] = "Investimento: per individuare soluzioni finalizzate alla crescita del capitale nel tempo";
            bulletG[5] = "Extra rendimento: per investire una parte del capitale su strumenti scelti singolarmente";
        }

        /*
         *  Gestione vecchie Avvertenze
         */
        public ImportedPage getAvvertenze(string report, string rete, TipoContratto tc)
        {
            // Provider Template, for this call's contract type and network; the periodic flag is
            // the Periodico setting, as on the report's cover.
            tp = new TemplateProvider((int)tc, rete, UtilityManager.getAppSetting("Periodico") == "1");
            // Same template loading as getGlossario, but only the single seeded page is used and
            // returned; the older warnings never continue onto a second page.
            Stream dataStreamTemplate = null;
            dataStreamTemplate = tp.TemplateReport;
            // Creo pdf con spazi post avvertenze/glossario
            PdfDocument pdfDocumentTemplate = new PdfDocument(dataStreamTemplate);
            ImportedPage p = new ImportedPage(pdfDocumentTemplate.GetPage(1));
            PageDimensions tstPageDimensions = new PageDimensions(PageSize.Letter, PageOrientation.Portrait);

            Page newPage = new Page(tstPageDimensions);
            Document layoutDocument = new Document();
            layoutDocument.Pages.Add(p);

            // SetTemplateAvvertenze draws straight onto p, so the page returned below already
            // carries every element.
            SetTemplateAvvertenze(p, rete, report, tc);

            return p;
        }

        /// <summary>
        /// Lays out the older warnings on one page at fixed coordinates: a title banner, a first
        /// text area at y 150, a disc bullet list and a second text area, with the list and second
        /// area shifted by report type. Paragraph text comes from fillParagrafi_Avvertenze and
        /// bullets from fillBullet_Avvertenze, both built before anything is placed.
        /// </summary>
        private void SetTemplateAvvertenze(ImportedPage p, string rete, string report, TipoContratto tc)
        {
            _verdana = new OpenTypeFont("Verdana.ttf");
            _verdanaBold = new OpenTypeFont("Verdanab.ttf");
            _verdanaItalic = new OpenTypeFont("Verdanai.ttf");
            _verdanaBoldItalic = new OpenTypeFont("Verdanaz.ttf");

            FontFamily family = new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic);
            int _margineUP = 120;
            ceTe.DynamicPDF.Color bgTitoloOrange = tp.ChapterBackgroundColor;

           // Banner: a chapter-colour bar at 122 and a white 14-point title at 121, one point
           // larger than the glossary title.
           p.Elements.Add(new Rectangle(37,_margineUP + 2, 400, 17, 0, bgTitoloOrange));
           p.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Avvertenze", 37, _margineUP +1, 400, 13, _verdanaBold, 14, RgbColor.White));

           var txtPage1 = new FormattedTextArea(string.Empty, tp.GlossarioMarginRight, 150, 520, 700, new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic), 9f, true);
           var txtPage2 = new FormattedTextArea(string.Empty, tp.GlossarioMarginRight, 357, 520, 700, new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic), 9f, true);
           // Disc bullets at x 30, y 292, in a 500-point box; this is the position for diagnosis
           // reports, and other reports move the list up.
           var ul = new UnorderedList(30f, 292, 520f, 500, _verdana, 9f){BulletStyle = ceTe.DynamicPDF.PageElements.UnorderedListStyle.Disc};
           ul.ListItemTopMargin = 1f;
           ul.ListItemBottomMargin = 0;
           ul.TextAlign = TextAlign.Justify;
           var ulavvertenze = ul;
           // fillParagrafi_Avvertenze must run before the Text assignments below, which read
           // paragrafiA; the bullets are built for the same report and network.
           fillParagrafi_Avvertenze(report, rete, tc);
           string[] anno = fillBullet_Avvertenze(report, rete);

           // The second area moves from 357 to 417. For non-diagnosis reports it is later pulled
           // back 63, to 354, and the list moves from 292 to 205, matching a first area that then
           // holds two paragraphs instead of three.
           txtPage2.Y += 60;
           // The report type is compared upper-cased and trimmed, so " diagnosi " counts as
           // DIAGNOSI.
           if (report.ToUpper().Trim() == "DIAGNOSI")
           {
               txtPage1.Text = paragrafiA[(int)idCapitoloA.Leinformazionicontenute] + paragrafiA[(int)idCapitoloA.Leeventualiinformazioni] + paragrafiA[(int)idCapitoloA.Relativamentealpatrimonio];
               txtPage2.Text = paragrafiA[(int)idCapitoloA.Leelaborazionidi] + paragrafiA[(int)idCapitoloA.Sievidenziainfine] + paragrafiA[(int)idCapitoloA.IllimitediVaR] + paragrafiA[(int)idCapitoloA.Nelcasoin] + paragrafiA[(int)idCapitoloA.Lapreghiamodi] + paragrafiA[(int)idCapitoloA.Peralcuniprodotti];
           }
           else
           {
               // Non-diagnosis text leaves out Leeventualiinformazioni and Nelcasoin and puts
               // Lainformiamoche first in the second area; the non-diagnosis IllimitediVaR text
               // already ends with the coverage sentence that Nelcasoin holds.
               txtPage1.Text = paragrafiA[(int)idCapitoloA.Leinformazionicontenute] + paragrafiA[(int)idCapitoloA.Relativamentealpatrimonio];
               txtPage2.Text = paragrafiA[(int)idCapitoloA.Lainformiamoche] + paragrafiA[(int)idCapitoloA.Leelaborazionidi] + paragrafiA[(int)idCapitoloA.Sievidenziainfine] + paragrafiA[(int)idCapitoloA.IllimitediVaR] + paragrafiA[(int)idCapitoloA.Lapreghiamodi] + paragrafiA[(int)idCapitoloA.Peralcuniprodotti];
               txtPage2.Y -= 63;
               ulavvertenze.Y -= 87;
           }

           // Items are added in the order fillBullet_Avvertenze returns them.
           for (int i = 0; i < anno.Length; i++)
           {
               ulavvertenze.Items.Add(anno[i]);
           }

           p.Elements.Add(ulavvertenze);
           p.Elements.Add(txtPage1);
           p.Elements.Add(txtPage2);
        }

        /// <summary>
        /// Fills all ten paragrafiA slots with placeholder text, then resolves the placeholders in
        /// a fixed order: phone number, institution word, contract phrase and, last, the
        /// institution name in every slot. Order matters for the phone number: once one number has
        /// replaced the placeholder, later replacements find nothing. For SPA contracts the number
        /// set first is therefore kept, and the network-specific replacement below changes nothing.
        /// </summary>
        private void fillParagrafi_Avvertenze(string report, string rete, TipoContratto tc)
        {
            paragrafiA[(int)idCapitoloA.Leinformazionicontenute] = "<p align=\"justify\">Le informazioni contenute nel presente documento sono state da Lei fornite in modo da consentire a /$Banca$/ di effettuare una elaborazione personalizzata tenendo conto della Sua situazione finanziaria, della Sua propensione al rischio, dei Suoi obiettivi e della Sua esperienza in materia di investimenti. ";
            paragrafiA[(int)idCapitoloA.Leeventualiinformazioni] = "\r\n\r\n<p align=\"justify\">Le eventuali informazioni riguardanti i Suoi investimenti detenuti presso terzi intermediari e il Suo patrimonio di natura non finanziaria vengono elaborate secondo le indicazioni da Lei fornite e/o disponibili sul mercato, per le quali /$Banca$/ non garantisce correttezza e completezza. È Suo onere comunicare ogni successiva variazione a tali informazioni, al fine di consentire alla /$BancaStr$/ la correzione e l’aggiornamento dei dati contenuti nei relativi Report. I Suoi investimenti detenuti presso terzi intermediari vengono utilizzati da /$Banca$/ con finalità meramente informative e secondo le indicazioni da Lei fornite, in modo da offrirLe una rappresentazione unitaria degli investimenti, senza con ciò formare oggetto di raccomandazioni personalizzate.</p>";
            paragrafiA[(int)idCapitoloA.Relativamentealpatrimonio] = "\r\n\r\n<p align=\"justify\">Relativamente al patrimonio presso /$Banca$/, si evidenzia che:</p>";
            paragrafiA[(int)idCapitoloA.Leelaborazionidi] = "\r\n\r\n<p align=\"justify\">Le elaborazioni di /$TIPOCONTRATTO$/ vengono effettuate da /$Banca$/ tenendo conto delle informazioni acquisite dalla /$BancaStr$/ da fonti ritenute attendibili dal mercato senza che la /$BancaStr$/ possa tuttavia garantire in assoluto – con particolare riferimento ai mercati, ai Prodotti Finanziari o ai servizi di investimento di terzi – la completezza e la veridicità delle stesse. La validità del presente documento, considerato il continuo evolversi delle condizioni/ andamenti di mercato, è da intendersi comunque circoscritta alla data di elaborazione del documento stesso.</p>";
            paragrafiA[(int)idCapitoloA.Sievidenziainfine] = "\r\n\r\n<p align=\"justify\">Si evidenzia infine che il presente documento fa uso del VaR percentuale come misura della rischiosità degli investimenti. Tale indicatore è una stima probabilistica della massima perdita potenziale (in termini di variazione percentuale del valore investito) che ci si attende di subire con un certo livello di probabilità (95%) su un orizzonte temporale definito (tre mesi).</p>";
            // Diagnosis reports get the shorter VaR-limit text; every other report gets a version
            // that also carries the coverage sentence.
            if (report.ToUpper().Trim() == "DIAGNOSI")
                paragrafiA[(int)idCapitoloA.IllimitediVaR] = "\r\n\r\n<p align=\"justify\">Il limite di VaR non costituisce in alcun modo garanzia di risultato dell’andamento futuro del Suo portafoglio; tale misura è stimata sulla base dell'andamento delle variabili di mercato storicamente osservate pertanto la rischiosità effettiva può essere superiore a quella stimata in relazione ad eventi statisticamente non prevedibili.</p>";
            else
                paragrafiA[(int)idCapitoloA.IllimitediVaR] = "\r\n\r\n<p align=\"justify\">Il limite di VaR non costituisce in alcun modo garanzia di risultato dell’andamento futuro del Suo portafoglio; tale misura è stimata sulla base dell'andamento delle variabili di mercato storicamente osservate pertanto la rischiosità effettiva può essere superiore a quella stimata in relazione ad eventi statisticamente non prevedibili. Nel caso in cui lo strumento/prodotto finanziario non presenti un proprio VaR viene riportato un grado di “copertura” che indica la percentuale di portafoglio per la quale è stato possibile calcolare tale indicatore di rischio.</p>";
            paragrafiA[(int)idCapitoloA.Nelcasoin] = "\r\n<p align=\"justify\">Nel caso in cui lo strumento/prodotto finanziario non presenti un proprio VaR viene riportato un grado di “copertura” che indica la percentuale di portafoglio per la quale è stato possibile calcolare tale indicatore di rischio.</p>";
            paragrafiA[(int)idCapitoloA.Lapreghiamodi] = "\r\n\r\n<p align=\"justify\">La preghiamo di verificare attentamente l’esattezza dei dati anagrafici e finanziari relativi ai Suoi investimenti riportati nel presente Report, avendo cura di contattare tempestivamente il numero /$numero_verde$/ in caso di dati errati o mancanti.</p>";
            paragrafiA[(int)idCapitoloA.Lainformiamoche] = "\r\n\r\n<p align=\"justify\">La informiamo che la /$BancaStr$/, con lo scopo di rendere il modello di valutazione dell’adeguatezza sempre più aderente all’operatività della clientela, considera nella valutazione della rischiosità del portafoglio complessivo anche i saldi contabili del conto corrente del cliente primo intestatario, al netto di una franchigia complessiva di €10.000.</p>";
            paragrafiA[(int)idCapitoloA.Peralcuniprodotti] = "\r\n\r\n<p align=\"justify\">Per alcuni prodotti la valorizzazione del Controvalore può risultare non perfettamente allineata alle rendicontazioni effettuate dal SGR / Compagnie Assicurative, in seguito a differenti modalità di consolidamento dati.</p>";

            if (tc == TipoContratto.SPA)
                paragrafiA[(int)idCapitoloA.Lapreghiamodi] = paragrafiA[(int)idCapitoloA.Lapreghiamodi].Replace("/$numero_verde$/", "800.000.101");

            string Banca;
            // Network F, in any case, picks one institution name and the word Banca for
            // /$BancaStr$/; any other network picks the other name and Società. rete must not be
            // null, since ToUpper is called on it.
            if (rete.ToUpper() == "F")
            {
                Banca = "Eltara";
                paragrafiA[(int)idCapitoloA.Lapreghiamodi] = paragrafiA[(int)idCapitoloA.Lapreghiamodi].Replace("/$numero_verde$/", "800.000.102");
                paragrafiA[(int)idCapitoloA.Leeventualiinformazioni] = paragrafiA[(int)idCapitoloA.Leeventualiinformazioni].Replace("/$BancaStr$/", "Banca");
                paragrafiA[(int)idCapitoloA.Leelaborazionidi] = paragrafiA[(int)idCapitoloA.Leelaborazionidi].Replace("/$BancaStr$/", "Banca");
                paragrafiA[(int)idCapitoloA.Lainformiamoche] = paragrafiA[(int)idCapitoloA.Lainformiamoche].Replace("/$BancaStr$/", "Banca");
            }
            else
            {
                Banca = "Galvonex Invest SIM";
                paragrafiA[(int)idCapitoloA.Lapreghiamodi] = paragrafiA[(int)idCapitoloA.Lapreghiamodi].Replace("/$numero_verde$/", "800.000.103");
                paragrafiA[(int)idCapitoloA.Leeventualiinformazioni] = paragrafiA[(int)idCapitoloA.Leeventualiinformazioni].Replace("/$BancaStr$/", "Società");
                paragrafiA[(int)idCapitoloA.Leelaborazionidi] = paragrafiA[(int)idCapitoloA.Leelaborazionidi].Replace("/$BancaStr$/", "Società");
                paragrafiA[(int)idCapitoloA.Lainformiamoche] = paragrafiA[(int)idCapitoloA.Lainformiamoche].Replace("/$BancaStr$/", "Società");
            }
            // DIAGNOSI takes priority over the contract type for the /$TIPOCONTRATTO$/ phrase;
            // otherwise SPA gets the longer phrase and every other contract the short one.
            if (report.ToUpper().Trim() == "DIAGNOSI")
                paragrafiA[(int)idCapitoloA.Leelaborazionidi] = paragrafiA[(int)idCapitoloA.Leelaborazionidi].Replace("/$TIPOCONTRATTO$/", "Sei e di Sei versione Private");
            else
            {
                if (tc == TipoContratto.SPA)
                    paragrafiA[(int)idCapitoloA.Leelaborazionidi] = paragrafiA[(int)idCapitoloA.Leelaborazionidi].Replace("/$TIPOCONTRATTO$/", "Sei e della sua versione Private");
                else
                    paragrafiA[(int)idCapitoloA.Leelaborazionidi] = paragrafiA[(int)idCapitoloA.Leelaborazionidi].Replace("/$TIPOCONTRATTO$/", "Sei");
            }

                // The last step puts the institution name into every slot that still holds
                // /$Banca$/, skipping any slot left null.
                for (int i = 0; i < paragrafiA.Length; i++)
                    if (paragrafiA[i] != null)
                        paragrafiA[i] = paragrafiA[i].Replace("/$Banca$/", Banca);
        }

        /// <summary>
        /// Collects the warning bullets in an ArrayList and returns them as a string array with
        /// /$Banca$/ resolved: four items, or five for MONITORAGGIO, where the extra item goes
        /// second. The report is upper-cased but not trimmed here, so " monitoraggio" with a
        /// leading space gets four items.
        /// </summary>
        private string[] fillBullet_Avvertenze(string report, string rete)
        {
            var arrayBullet = new System.Collections.ArrayList();
            arrayBullet.Add("sono considerati i soli contratti da Lei sottoscritti in qualità di primo intestatario;");
            if (report.ToUpper() == "MONITORAGGIO")
            {
                arrayBullet.Add("In caso di operazioni molto recenti potrebbe verificarsi un ritardo nell’aggiornamento dei dati: per questo motivo in tali casi il controvalore del prodotto assumerà carattere meramente indicativo;");
            }
            arrayBullet.Add("gli investimenti sono valorizzati al valore/prezzo più aggiornato disponibile nei sistemi della Banca al momento della produzione del report. La data di aggiornamento può differire tra le diverse tipologie di prodotto a causa delle differenti modalità e tempistiche di inserimento dei valori/prezzi nei sistemi informativi." +
                             "In caso di operazioni molto recenti potrebbe verificarsi un ritardo nell’aggiornamento dei dati: per questo motivo in tali casi il controvalore del prodotto assumerà carattere meramente indicativo;");
            arrayBullet.Add("per gli investimenti gestiti da società non controllate da /$Banca$/ il valore delle quote/azioni denominate in valuta diversa dall’Euro è controvalorizzato in Euro utilizzando il “cambio di riferimento del WM/Reuters” rilevato alla data di valorizzazione delle quote stesse, secondo i dati forniti direttamente dalle Società esterne;");
            arrayBullet.Add("non vengono considerati eventuali contratti da Lei sottoscritti in strumenti derivati quotati sull’Idem e in prodotti assicurativi appartenenti al ramo danni.");

            // Same network rule as Rete: F in any case picks one name, any other value the other.
            string banca = rete.ToUpper().Equals("F") ? "Eltara" : "Galvonex Invest SIM";
            string[] arrayBulletAvvert = new string[arrayBullet.Count];
            for (int i = 0; i < arrayBulletAvvert.Length; i++)
                arrayBulletAvvert[i] = arrayBullet[i].ToString().Replace("/$Banca$/", banca);

            return arrayBulletAvvert;
        }

        /// <summary>
        /// Returns the title unchanged.
        /// </summary>
        private string FormatParagraphTitle(string title)
        {
            return title;
        }

        

        /// <summary>
        /// Adds the continued-from marker near the top of p: a 7-point black label at (x + 10, y -
        /// 31) and the continuation icon at (x - 5, y - 33), scaled to 0.2. The icon is the
        /// manifest resource of this assembly named by the ChangePage app setting, opened as a new
        /// stream on each call and handed to the Image element.
        /// </summary>
        private void nextPage(ImportedPage p, float x, float _margineUP)
        {
            p.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("continua dalla pagina precedente", x + 10, _margineUP - 31, 200, 12, _verdana, 7, CmykColor.Black));
            string changePageImg = UtilityManager.getAppSetting("ChangePage");
            Assembly asmb = Assembly.GetExecutingAssembly();
            Stream Nextpage = asmb.GetManifestResourceStream(changePageImg);
            p.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(Nextpage, x - 5, _margineUP - 33, 0.2f));
        }

        /// <summary>
        /// Adds the continued-on marker near the bottom of p. Its height comes only from the
        /// constants: the label sits at 841.9 - 105 - 6 = 730.9 and the icon at 731.9, the same
        /// place on every page. x sets only the horizontal position: with 503 the label starts at
        /// 428 and the icon at 545.
        /// </summary>
        private void changePage(ImportedPage p, int x, float y)
        {
            float _margineUP = 841.9f;
            float _margineRW = 105f;
            float _margineLW = 42.0f;
            float _floatzone_height = 259f;

            p.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("continua alla pagina successiva", x - 75, _margineUP - _margineRW - 6, 200, 12, _verdana, 7, CmykColor.Black));
            string changePageImg = UtilityManager.getAppSetting("ChangePage");
            Assembly asmb = Assembly.GetExecutingAssembly();
            Stream Nextpage = asmb.GetManifestResourceStream(changePageImg);
            p.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(Nextpage, x + _margineLW, _margineUP - _margineRW - 5, 0.2f));
        }


        /// <summary>
        /// Turns double-brace tags into angle-bracket markup, so "{{b}}Nota{{/b}}" becomes
        /// "&lt;b&gt;Nota&lt;/b&gt;". Text without "{" is returned as is, single braces are left
        /// alone, and a null argument throws NullReferenceException at Contains.
        /// </summary>
        private string HtmlTagFormat(string s)
        {
            string FixBreakTag = s;
            if (s.Contains("{"))
            {
                FixBreakTag = s.Replace("{{", "<").Replace("}}", ">");
            }
            return FixBreakTag;
        }

        /// <summary>
        /// Maps the network code to the institution name that replaces /$Banca$/: F in any case
        /// gives one name and any other code gives the other. A null code throws at ToUpper.
        /// </summary>
        private string Rete(string rete)
        {
            if (rete.ToUpper().Equals("F")) return "Eltara";
            else return "Galvonex Invest SIM";
        }

    }
}
