// Stand-in for ceTe DynamicPDF (not served): the document, page, colour and font types that 004 and 009 call,
// drawing real PDFs through PDFsharp 6.2.4. Settings with no effect here are kept and ignored.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace ceTe.DynamicPDF
{
    #region Colori
    public abstract class Color
    {
        internal abstract XColor XColor { get; }
    }

    public class RgbColor : Color
    {
        private readonly XColor colore;
        public RgbColor(byte red, byte green, byte blue) { colore = XColor.FromArgb(red, green, blue); }
        public RgbColor(float red, float green, float blue) { colore = XColor.FromArgb((int)(red * 255 + 0.5f), (int)(green * 255 + 0.5f), (int)(blue * 255 + 0.5f)); }
        internal override XColor XColor { get { return colore; } }
        public static RgbColor Black { get { return new RgbColor(0, 0, 0); } }
        public static RgbColor White { get { return new RgbColor(255, 255, 255); } }
        public static RgbColor Red { get { return new RgbColor(255, 0, 0); } }
        public static RgbColor LightGrey { get { return new RgbColor(211, 211, 211); } }
    }

    public class CmykColor : Color
    {
        private readonly float c, m, y, k;
        public CmykColor(float cyan, float magenta, float yellow, float black) { c = cyan; m = magenta; y = yellow; k = black; }
        /// <summary>
        /// The colour is turned into RGB here with 255·(1−c)·(1−k) for each channel, so the PDF
        /// holds RGB. DynamicPDF writes a CmykColor in CMYK.
        /// </summary>
        internal override XColor XColor { get { return XColor.FromArgb((int)(255 * (1 - c) * (1 - k)), (int)(255 * (1 - m) * (1 - k)), (int)(255 * (1 - y) * (1 - k))); } }
        public static CmykColor Black { get { return new CmykColor(0, 0, 0, 1); } }
        public static CmykColor Red { get { return new CmykColor(0, 1, 1, 0); } }
        public static CmykColor White { get { return new CmykColor(0, 0, 0, 0); } }
        public static CmykColor Silver { get { return new CmykColor(0, 0, 0, 0.25f); } }
        public static CmykColor Salmon { get { return new CmykColor(0, 0.5f, 0.55f, 0.02f); } }
    }
    #endregion

    #region Enumerazioni
    public enum PageSize { Letter, A4 }
    public enum PageOrientation { Portrait, Landscape }
    // LEFT, JUSTIFY and Justified are the spellings some callers use.
    public enum TextAlign { Left, Center, Right, Justify, FullJustify, LEFT = Left, JUSTIFY = Justify, Justified = Justify }
    public enum VAlign { Top, Center, Bottom }
    public enum PdfVersion { v1_3, v1_4 }
    public enum PdfXVersion { None, PDF_X_1a_2003 }
    public enum Trapped { Unknown, True, False }
    #endregion

    #region Impostazioni senza effetto
    public abstract class Security { }
    public class StandardSecurity : Security
    {
        public bool AllowCopy { get; set; }
        public bool AllowEdit { get; set; }
    }
    public class IccProfile { public IccProfile(Stream stream) { } }
    public class OutputIntent
    {
        public OutputIntent(string outputConditionIdentifier, string registryName, string info, string outputCondition, IccProfile iccProfile) { }
    }
    public class OutputIntentList : List<OutputIntent> { }
    public class GeneratorException : Exception { public GeneratorException(string message) : base(message) { } }
    #endregion

    #region Documento e pagine
    public class Document
    {
        public Document() { Pages = new PageList(); OutputIntents = new OutputIntentList(); }

        /// <summary>
        /// The key is ignored in this stub, whereas DynamicPDF registers it as the license for the
        /// documents it then generates.
        /// </summary>
        public static void AddLicense(string licenseKey) { }
        public string Title { get; set; }
        public int CompressionLevel { get; set; }
        public Security Security { get; set; }
        public PdfVersion PdfVersion { get; set; }
        public PdfXVersion PdfXVersion { get; set; }
        public OutputIntentList OutputIntents { get; private set; }
        public Trapped Trapped { get; set; }
        public int InitialPage { get; set; }
        public PageList Pages { get; private set; }

        /// <summary>Draws every page, the imported ones over their template page, and returns the PDF.</summary>
        public byte[] Draw()
        {
            PdfSharp.Pdf.PdfDocument pdf = new PdfSharp.Pdf.PdfDocument();
            if (Title != null) pdf.Info.Title = Title;
            pdf.Options.CompressContentStreams = false; // under Mono an empty page compresses to a broken stream
            var modelli = new Dictionary<Merger.PdfDocument, XPdfForm>();
            for (int i = 0; i < Pages.Count; i++)
                Pages[i].Disegna(pdf, modelli, i + 1, Pages.Count);
            using (MemoryStream ms = new MemoryStream())
            {
                pdf.Save(ms, false);
                return ms.ToArray();
            }
        }

        public void Draw(string filePath) { File.WriteAllBytes(filePath, Draw()); }
    }

    public class PageList : List<Page> { }

    public class PageDimensions
    {
        public PageDimensions(PageSize size, PageOrientation orientation)
        {
            float w = size == PageSize.A4 ? 595.28f : 612f, h = size == PageSize.A4 ? 841.89f : 792f;
            Width = orientation == PageOrientation.Portrait ? w : h;
            Height = orientation == PageOrientation.Portrait ? h : w;
        }
        public float Width { get; set; }
        public float Height { get; set; }
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
    }

    public class Page
    {
        public Page() : this(new PageDimensions(PageSize.Letter, PageOrientation.Portrait)) { }
        public Page(PageDimensions dimensions) { Dimensions = dimensions; Elements = new Group(); }

        public Group Elements { get; private set; }
        public PageDimensions Dimensions { get; set; }

        /// <summary>The page's background: nothing on a new page, the template page on an imported one.</summary>
        internal virtual void DisegnaSfondo(PdfPage pagina, XGraphics g, Dictionary<Merger.PdfDocument, XPdfForm> modelli) { }

        internal virtual XSize Misure(Dictionary<Merger.PdfDocument, XPdfForm> modelli) { return new XSize(Dimensions.Width, Dimensions.Height); }

        internal void Disegna(PdfSharp.Pdf.PdfDocument pdf, Dictionary<Merger.PdfDocument, XPdfForm> modelli, int numero, int totale)
        {
            PdfPage pagina = pdf.AddPage();
            XSize misure = Misure(modelli);
            pagina.Width = XUnit.FromPoint(misure.Width);
            pagina.Height = XUnit.FromPoint(misure.Height);
            using (XGraphics g = XGraphics.FromPdfPage(pagina))
            {
                DisegnaSfondo(pagina, g, modelli);
                // Element coordinates count from the top left corner inside the margins.
                if (Dimensions != null) g.TranslateTransform(Dimensions.LeftMargin, Dimensions.TopMargin);
                Elements.Disegna(new Contesto { G = g, Pagina = numero, Totale = totale });
            }
        }
    }

    /// <summary>What an element needs while it is drawn.</summary>
    internal class Contesto
    {
        public XGraphics G;
        public int Pagina, Totale;
    }

    public abstract class PageElement
    {
        public string ID { get; set; }
        internal abstract void Disegna(Contesto c);
    }

    public class Group : PageElement
    {
        private readonly List<PageElement> elementi = new List<PageElement>();

        public void Add(PageElement pageElement) { elementi.Add(pageElement); }

        public PageElement GetPageElementByID(string id)
        {
            foreach (PageElement e in elementi)
            {
                if (e == null) continue;
                if (e.ID == id) return e;
                PageElement trovato = e is Group ? ((Group)e).GetPageElementByID(id) : null;
                if (trovato != null) return trovato;
            }
            return null;
        }

        internal override void Disegna(Contesto c)
        {
            foreach (PageElement e in elementi)
                if (e != null) e.Disegna(c);
        }
    }
    #endregion
}
