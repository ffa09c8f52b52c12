/*
 * Lays out a one-page A4 letter on the first page of a PDF template and renders it to bytes. The
 * constructor loads the template through TemplateProvider, creates the client, place, subject,
 * body and greeting areas from configured rectangles, and picks a signature image. It adds all of
 * these to the page, still with empty text. Each subclass fills the areas in its settaCampi,
 * called from its own constructor after this one has run, and may move them. writePDF then draws
 * the document and keeps the bytes in Data.
 */
using System;
using System.IO;
using System.Configuration;
using System.Reflection;

using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Text;

using System.Globalization;
using PDFGeneratorLetteraBenvenuto;
using DataAccessLayer;

public abstract class LetteraBenvenuto
{
    /// <summary>
    /// Holds the rendered PDF and stays null until writePDF has drawn the document.
    /// </summary>
    private byte[] data;

    protected Image firma;
    protected Document lettera;

    protected int fontSize, idLettera;
    protected string path, nome, cognome, appellativo, nomeLettera, indirizzo, rete, testoSaluti, testoOggetto, testo;

    protected FormattedTextArea cliente, indirizzoBanca, oggetto, luogo, saluti, corpo;

    protected DateTime dataGenerazione;

    protected TemplateProvider tp;

    /// <summary>
    /// Fills the text areas and adjusts positions. It is not called here, so each subclass
    /// constructor must call it once the base fields exist.
    /// </summary>
    protected abstract void settaCampi();

    public byte[] Data { get { return data; } }

    protected LetteraBenvenuto(string rete, int idLettera, string testo, string nome, string cognome, string indirizzo, bool ristampa, 
                                string appellativo, string obj, string firma, TipoContratto contract)
    {
        // Changes the culture of the calling thread, not only of this object, so later
        // Convert.ToSingle calls in subclasses read config decimals with a point, and the date
        // separator prints as a slash.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

        this.rete = rete;
        this.data = null;
        this.appellativo = appellativo;
        this.testoOggetto = obj;
        this.testoSaluti = firma;
        this.indirizzo = indirizzo;
        this.idLettera = idLettera;
        this.testo = testo;
        this.nome = nome;
        this.cognome = cognome;

        dataGenerazione = DateTime.Now;

        PageDimensions dim = new PageDimensions(PageSize.A4, PageOrientation.Portrait);
        dim.BottomMargin = Convert.ToInt32(ConfigurationManager.AppSettings["MargineInfPX"]);
        dim.TopMargin = Convert.ToInt32(ConfigurationManager.AppSettings["MargineSupPX"]);
        dim.LeftMargin = Convert.ToInt32(ConfigurationManager.AppSettings["MargineSxPX"]);
        dim.RightMargin = Convert.ToInt32(ConfigurationManager.AppSettings["MargineDxPX"]);


        lettera = new Document();
        // The contract value is passed as the report type and the periodic flag is false. The
        // provider's constructor queries the database and loads the template files.
        tp = new TemplateProvider((int)contract, rete, false);
        Stream ModelloLettera = tp.TemplateWelcomeLetter;
        PdfDocument pdf = new PdfDocument(ModelloLettera);

        // Only page 1 of the template is imported, and it gets the A4 dimensions and configured
        // margins built above.
        Page pagina = new ImportedPage(pdf.GetPage(1));


        pagina.Dimensions = dim;


        lettera.Pages.Add(pagina);
        fontSize = 10;

        // Each area setting holds x, y, width and height separated by commas. For example,
        // 50,100,300,60 gives an area at x 50 and y 100, 300 wide and 60 high. Fewer than four
        // parts throws IndexOutOfRangeException.
        string[] area = ConfigurationManager.AppSettings["AreaClientePX"].Split(',');
        cliente = new FormattedTextArea(string.Empty, Convert.ToInt32(area[0]), Convert.ToInt32(area[1]), Convert.ToInt32(area[2]), Convert.ToInt32(area[3]), FontFamily.Times, fontSize, true);

        area = ConfigurationManager.AppSettings["AreaLuogoPX"].Split(',');
        luogo = new FormattedTextArea(string.Empty, Convert.ToInt32(area[0]), Convert.ToInt32(area[1]), Convert.ToInt32(area[2]), Convert.ToInt32(area[3]), FontFamily.Times, fontSize, true);

        area = ConfigurationManager.AppSettings["AreaOggettoPX"].Split(',');
        oggetto = new FormattedTextArea(string.Empty, Convert.ToInt32(area[0]), Convert.ToInt32(area[1]), Convert.ToInt32(area[2]), Convert.ToInt32(area[3]), FontFamily.Times, fontSize, true);

        area = ConfigurationManager.AppSettings["AreaCorpoPX"].Split(',');
        corpo = new FormattedTextArea(string.Empty, Convert.ToInt32(area[0]), Convert.ToInt32(area[1]), Convert.ToInt32(area[2]), Convert.ToInt32(area[3]), FontFamily.Times, fontSize, true);

        area = ConfigurationManager.AppSettings["AreaSalutiPX"].Split(',');
        saluti = new FormattedTextArea(string.Empty, Convert.ToInt32(area[0]), Convert.ToInt32(area[1]) + (this.rete == "S" ? 0 : 0), Convert.ToInt32(area[2]), Convert.ToInt32(area[3]), FontFamily.Times, fontSize, true);


        int x = 290;
        // Places the signature relative to the greeting area. With saluti at y 600 and height 40,
        // y is 600 - 40 + 15 = 575, or 571 when rete is S.
        int y = (int)((saluti.Y - saluti.Height) + tp.SalutiYBonus) - (this.rete == "S" ? 4 : 0);

        // A reprint always uses the reprint resource; otherwise rete F, in either case, selects
        // one resource and every other rete the other.
        if (ristampa) this.firma = GetImageByResourceName("PDFGeneratorLetteraBenvenuto.Firma_Ristampa.jpg", x, y,0.2f);
        else
        {
            if (rete.ToUpper() == "F") this.firma = GetImageByResourceName("PDFGeneratorLetteraBenvenuto.firma_Eltara.jpg", x, y, 0.2f);
            else this.firma = GetImageByResourceName("PDFGeneratorLetteraBenvenuto.firma_GarneLin.jpg", x,  y,0.2f);
        }

        oggetto.Style.Paragraph.Align = TextAlign.FullJustify;
        corpo.Style.Paragraph.Align = TextAlign.FullJustify;
        luogo.Style.Paragraph.Align = TextAlign.Justify;

        pagina.Elements.Add(corpo);
        pagina.Elements.Add(cliente);
        pagina.Elements.Add(oggetto);
        pagina.Elements.Add(luogo);


        // Signature and greeting go on the page for every letter except a LetteraCommerciale whose
        // PageNumber is not 1.
        if (!(this is LetteraCommerciale) || (this is LetteraCommerciale && ((LetteraCommerciale)this).PageNumber == 1))
        {
            pagina.Elements.Add(this.firma);
            pagina.Elements.Add(saluti);
        }

        float x_save = 27;
        float y_save = tp.SignYPosition;
        float width_save = 150;


        // Draws a 150-point rule starting at x 27 at the provider's SignYPosition, with the
        // footnote text 3 points below it in 9-point type.
        pagina.Elements.Add(new Line(x_save, y_save, x_save + width_save, y_save, 0.5f, RgbColor.Black));
        pagina.Elements.Add(new Label("¹Il private banker è un professionista della consulenza finanziaria, previdenziale e assicurativa iscritto all’Albo Unico dei Consulenti Finanziari.", x_save, y_save + 3, 480, 30, new OpenTypeFont("times.ttf"), 9));

        path = ConfigurationManager.AppSettings["pathScritturaLettera"];
    }

    /// <summary>
    /// Draws the whole document and stores the bytes in data. Because data starts null, the loop
    /// body runs at least once and stops as soon as Draw returns a non-null array.
    /// </summary>
    public void writePDF()
    {
        while (Data == null)
        {
            data = lettera.Draw();
        }
    }

    /// <summary>
    /// Loads an embedded resource of this assembly as an image at X and Y, scaled by ratio. Any
    /// exception while loading is caught and null is returned instead.
    /// </summary>
    protected static ceTe.DynamicPDF.PageElements.Image GetImageByResourceName(string resourceName, int X, int Y,float ratio)
    {
        Assembly assembly = Assembly.GetExecutingAssembly();
        try
        {

            Stream stream = assembly.GetManifestResourceStream(resourceName);

            ceTe.DynamicPDF.PageElements.Image image = new ceTe.DynamicPDF.PageElements.Image(stream, X, Y,ratio);
            return image;
        }
        catch
        {
            return null;
        }

    }

}
