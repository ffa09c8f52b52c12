// Stand-in for ceTe DynamicPDF (not served): fonts loaded from TrueType files and measured through PDFsharp 6.2.4.
// The built-in Times and Helvetica are Debian's Liberation Serif and Liberation Sans.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace ceTe.DynamicPDF
{
    public class Font
    {
        private const string CartellaLiberation = "/usr/share/fonts/truetype/liberation";
        private static readonly Dictionary<string, Font> caricati = new Dictionary<string, Font>();
        private static readonly XGraphics misura;

        private readonly string chiave;
        private readonly Dictionary<float, XFont> perDimensione = new Dictionary<float, XFont>();

        static Font()
        {
            GlobalFontSettings.FontResolver = new RisolutoreFont();
            misura = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards);
        }

        /// <summary>Loads the TrueType file: the name as given, else the same name in any case in the working folder or the program's folder.</summary>
        protected Font(string fileName)
        {
            string percorso = Trova(fileName);
            chiave = percorso.ToLowerInvariant();
            Name = Path.GetFileNameWithoutExtension(percorso);
            lock (RisolutoreFont.Facce)
                if (!RisolutoreFont.Facce.ContainsKey(chiave)) RisolutoreFont.Facce[chiave] = File.ReadAllBytes(percorso);
        }

        private static string Trova(string nome)
        {
            if (File.Exists(nome)) return Path.GetFullPath(nome);
            foreach (string cartella in new[] { Environment.CurrentDirectory, AppDomain.CurrentDomain.BaseDirectory, CartellaLiberation })
                if (Directory.Exists(cartella))
                    foreach (string f in Directory.GetFiles(cartella))
                        if (string.Equals(Path.GetFileName(f), Path.GetFileName(nome), StringComparison.OrdinalIgnoreCase)) return f;
            throw new FileNotFoundException("Font file not found: " + nome, nome);
        }

        internal static Font Carica(string nome)
        {
            lock (caricati)
            {
                Font f;
                if (!caricati.TryGetValue(nome, out f)) caricati[nome] = f = new Text.OpenTypeFont(nome);
                return f;
            }
        }

        public static Font TimesRoman { get { return Carica("LiberationSerif-Regular.ttf"); } }
        internal static Font Helvetica { get { return Carica("LiberationSans-Regular.ttf"); } }

        public string Name { get; private set; }

        public float GetTextWidth(string text, float fontSize)
        {
            XFont f = XFont(fontSize);
            lock (misura) return (float)misura.MeasureString(text ?? string.Empty, f).Width;
        }

        internal XFont XFont(float size)
        {
            lock (perDimensione)
            {
                XFont f;
                if (!perDimensione.TryGetValue(size, out f))
                    perDimensione[size] = f = new XFont(chiave, size, XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
                return f;
            }
        }

        /// <summary>Distance from the top of a line to its baseline.</summary>
        internal float Ascesa(float size)
        {
            XFont f = XFont(size);
            return (float)(f.GetHeight() * f.CellAscent / f.CellSpace);
        }

        internal float AltezzaRiga(float size) { return (float)XFont(size).GetHeight(); }

        /// <summary>Hands PDFsharp the bytes of each loaded file, one file a face.</summary>
        private class RisolutoreFont : IFontResolver
        {
            internal static readonly Dictionary<string, byte[]> Facce = new Dictionary<string, byte[]>();
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                lock (Facce) return Facce.ContainsKey(familyName.ToLowerInvariant()) ? new FontResolverInfo(familyName.ToLowerInvariant()) : null;
            }
            public byte[] GetFont(string faceName) { lock (Facce) return Facce[faceName]; }
        }
    }

    public class FontFamily
    {
        private readonly Font regular, bold, italic, boldItalic;

        public FontFamily(string name, Font regular) : this(name, regular, regular, regular, regular) { }
        public FontFamily(string name, Font regular, Font bold, Font italic, Font boldItalic)
        {
            Name = name; this.regular = regular; this.bold = bold; this.italic = italic; this.boldItalic = boldItalic;
        }

        public static FontFamily Times
        {
            get { return new FontFamily("Times", Font.TimesRoman, Font.Carica("LiberationSerif-Bold.ttf"), Font.Carica("LiberationSerif-Italic.ttf"), Font.Carica("LiberationSerif-BoldItalic.ttf")); }
        }

        public string Name { get; private set; }
        public Font Regular { get { return regular; } }
        public Font Bold { get { return bold; } }

        internal Font Scegli(bool grassetto, bool corsivo)
        {
            return grassetto ? (corsivo ? boldItalic : bold) : (corsivo ? italic : regular);
        }
    }
}

namespace ceTe.DynamicPDF.Text
{
    public class OpenTypeFont : Font
    {
        /// <summary>
        /// Besides the path as given, this stub also searches the working, program and Liberation
        /// folders by file name, in any case. DynamicPDF's OpenTypeFont reads only the path it is
        /// given.
        /// </summary>
        public OpenTypeFont(string fileName) : base(fileName) { }
    }
}
