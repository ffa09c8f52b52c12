// Stand-in for ceTe DynamicPDF (not served): reading existing PDFs, drawing their pages as templates under new
// elements, and merging documents, through PDFsharp 6.2.4.
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;

namespace ceTe.DynamicPDF.Merger
{
    public class PdfDocument
    {
        internal readonly byte[] Dati;
        internal readonly int NumeroPagine;

        /// <summary>Reads the whole stream, from its start even when it comes in at its end.</summary>
        public PdfDocument(Stream stream) : this(Leggi(stream)) { }
        public PdfDocument(byte[] data)
        {
            Dati = data;
            using (PdfSharp.Pdf.PdfDocument letto = PdfReader.Open(new MemoryStream(data), PdfDocumentOpenMode.Import))
                NumeroPagine = letto.PageCount;
        }

        private static byte[] Leggi(Stream stream)
        {
            if (stream.CanSeek) stream.Position = 0;
            MemoryStream ms = new MemoryStream();
            stream.CopyTo(ms);
            return ms.ToArray();
        }

        /// <summary>Page numbers start at 1.</summary>
        public PdfPage GetPage(int pageNumber)
        {
            if (pageNumber < 1 || pageNumber > NumeroPagine) throw new System.ArgumentOutOfRangeException("pageNumber");
            return new PdfPage(this, pageNumber);
        }
    }

    public class PdfPage
    {
        internal readonly PdfDocument Documento;
        internal readonly int Numero;
        internal PdfPage(PdfDocument documento, int numero) { Documento = documento; Numero = numero; }
    }

    /// <summary>A page drawn over a page of an existing PDF, at that page's size unless Dimensions is set.</summary>
    public class ImportedPage : Page
    {
        private readonly PdfPage modello;

        public ImportedPage(PdfPage page) : base(null) { modello = page; }

        private XPdfForm Form(Dictionary<PdfDocument, XPdfForm> modelli)
        {
            XPdfForm form;
            if (!modelli.TryGetValue(modello.Documento, out form))
                modelli[modello.Documento] = form = XPdfForm.FromStream(new MemoryStream(modello.Documento.Dati));
            form.PageNumber = modello.Numero;
            return form;
        }

        internal override XSize Misure(Dictionary<PdfDocument, XPdfForm> modelli)
        {
            if (Dimensions != null) return base.Misure(modelli);
            XPdfForm form = Form(modelli);
            return new XSize(form.PointWidth, form.PointHeight);
        }

        internal override void DisegnaSfondo(PdfSharp.Pdf.PdfPage pagina, XGraphics g, Dictionary<PdfDocument, XPdfForm> modelli)
        {
            XPdfForm form = Form(modelli);
            g.DrawImage(form, 0, 0, form.PointWidth, form.PointHeight);
        }
    }

    public class MergeDocument : Document
    {
        /// <summary>A document holding every page of the first document, then every page of the second.</summary>
        public static MergeDocument Merge(PdfDocument first, PdfDocument second)
        {
            MergeDocument unione = new MergeDocument();
            foreach (PdfDocument d in new[] { first, second })
                for (int n = 1; n <= d.NumeroPagine; n++) unione.Pages.Add(new ImportedPage(d.GetPage(n)));
            return unione;
        }
    }
}
