// Stand-in for ceTe DynamicPDF (not served): the text layout shared by the text elements. It reads the markup that
// the callers write (<b> <i> <br> <p align> <font size|pointSize|color> <sup>), wraps words into the width and
// draws the lines aligned, through PDFsharp 6.2.4.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;

namespace ceTe.DynamicPDF
{
    /// <summary>How a piece of text is written.</summary>
    internal class Stile
    {
        public FontFamily Famiglia;
        public Font Carattere;
        public bool Grassetto, Corsivo, Apice;
        public float Dimensione;
        public Color Colore;

        public Stile Copia() { return (Stile)MemberwiseClone(); }
        public Font Font { get { return Famiglia != null ? Famiglia.Scegli(Grassetto, Corsivo) : Carattere; } }
        public float Dim { get { return Apice ? Dimensione * 0.6f : Dimensione; } }
    }

    internal class Impaginatore
    {
        private class Pezzo { public string Testo; public Stile Stile; public float Larghezza; }
        private class Riga { public List<List<Pezzo>> Parole = new List<List<Pezzo>>(); public List<float> Spazi = new List<float>(); public float Larghezza, Ascesa, Altezza; public bool Ultima; public TextAlign Align; }

        private static readonly Regex Marcatore = new Regex(@"<(/?)(\w+)([^>]*?)/?>", RegexOptions.Compiled);
        private static readonly Regex Attributo = new Regex(@"(\w+)\s*=\s*(?:""([^""]*)""|'([^']*)'|(\S+))", RegexOptions.Compiled);
        private static readonly float[] DimensioniHtml = { 0, 7.5f, 10, 12, 13.5f, 18, 24, 36 };

        private readonly List<Riga> righe = new List<Riga>();
        private Riga corrente;
        private List<Pezzo> parola;
        private float spazioPrima;
        private readonly float larghezza;
        private TextAlign align;

        /// <summary>Lays the text out in lines no wider than the width.</summary>
        public Impaginatore(string testo, Stile stile, TextAlign align, float larghezza, bool markup, bool conservaSpazi)
        {
            this.larghezza = larghezza;
            this.align = align;
            NuovaRiga(stile);
            if (!markup) Testo(testo ?? string.Empty, stile, conservaSpazi);
            else
            {
                Stack<Stile> pila = new Stack<Stile>();
                Stile s = stile;
                int pos = 0;
                testo = testo ?? string.Empty;
                foreach (Match m in Marcatore.Matches(testo))
                {
                    Testo(WebUtility.HtmlDecode(testo.Substring(pos, m.Index - pos)), s, conservaSpazi);
                    pos = m.Index + m.Length;
                    string nome = m.Groups[2].Value.ToLowerInvariant();
                    bool chiude = m.Groups[1].Value == "/";
                    if (nome == "br") ACapo(s);
                    else if (nome == "p")
                    {
                        this.align = align;
                        if (!chiude)
                            foreach (Match a in Attributo.Matches(m.Groups[3].Value))
                                if (a.Groups[1].Value.ToLowerInvariant() == "align") this.align = Allineamento(Valore(a));
                        ChiudiParola();
                        if (corrente.Parole.Count > 0) ACapo(s);
                        corrente.Align = this.align;
                    }
                    else if (nome == "b" || nome == "i" || nome == "font" || nome == "sup" || nome == "strong" || nome == "em")
                    {
                        if (chiude) { if (pila.Count > 0) s = pila.Pop(); continue; }
                        pila.Push(s);
                        s = s.Copia();
                        if (nome == "b" || nome == "strong") s.Grassetto = true;
                        if (nome == "i" || nome == "em") s.Corsivo = true;
                        if (nome == "sup") s.Apice = true;
                        if (nome == "font")
                            foreach (Match a in Attributo.Matches(m.Groups[3].Value))
                            {
                                string chiave = a.Groups[1].Value.ToLowerInvariant(), valore = Valore(a);
                                float n;
                                bool numero = float.TryParse(valore, NumberStyles.Float, CultureInfo.InvariantCulture, out n);
                                if (chiave == "pointsize" && numero) s.Dimensione = n;
                                else if (chiave == "size" && numero) s.Dimensione = DimensioniHtml[Math.Max(1, Math.Min(7, (int)n))];
                                else if (chiave == "color") s.Colore = Colore(valore) ?? s.Colore;
                            }
                    }
                }
                Testo(WebUtility.HtmlDecode(testo.Substring(pos)), s, conservaSpazi);
            }
            ChiudiParola();
            corrente.Ultima = true;
        }

        private static string Valore(Match a) { return a.Groups[2].Success ? a.Groups[2].Value : a.Groups[3].Success ? a.Groups[3].Value : a.Groups[4].Value; }

        private static TextAlign Allineamento(string valore)
        {
            switch (valore.ToLowerInvariant())
            {
                case "center": return TextAlign.Center;
                case "right": return TextAlign.Right;
                case "justify": return TextAlign.Justify;
                case "fulljustify": return TextAlign.FullJustify;
                default: return TextAlign.Left;
            }
        }

        private static Color Colore(string valore)
        {
            valore = valore.TrimStart('#');
            int rgb;
            if (valore.Length == 6 && int.TryParse(valore, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb))
                return new RgbColor((byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb);
            return null;
        }

        private void Testo(string testo, Stile stile, bool conservaSpazi)
        {
            int inizio = 0;
            for (int i = 0; i <= testo.Length; i++)
            {
                char ch = i < testo.Length ? testo[i] : ' ';
                if (i < testo.Length && !char.IsWhiteSpace(ch)) continue;
                if (i > inizio) AggiungiPezzo(testo.Substring(inizio, i - inizio), stile);
                inizio = i + 1;
                if (i == testo.Length) break;
                if (ch == '\n' && conservaSpazi) ACapo(stile);
                else if (ch != '\r' || !conservaSpazi) { ChiudiParola(); spazioPrima = stile.Font.GetTextWidth(" ", stile.Dim); }
            }
        }

        private void AggiungiPezzo(string testo, Stile stile)
        {
            if (parola == null) parola = new List<Pezzo>();
            parola.Add(new Pezzo { Testo = testo, Stile = stile, Larghezza = stile.Font.GetTextWidth(testo, stile.Dim) });
        }

        private void ChiudiParola()
        {
            if (parola == null) return;
            float l = 0;
            foreach (Pezzo p in parola) l += p.Larghezza;
            float spazio = corrente.Parole.Count > 0 ? spazioPrima : 0;
            if (corrente.Parole.Count > 0 && corrente.Larghezza + spazio + l > larghezza + 0.01f)
            {
                NuovaRiga(parola[0].Stile);
                spazio = 0;
            }
            corrente.Parole.Add(parola);
            corrente.Spazi.Add(spazio);
            corrente.Larghezza += spazio + l;
            foreach (Pezzo p in parola)
            {
                corrente.Altezza = Math.Max(corrente.Altezza, p.Stile.Font.AltezzaRiga(p.Stile.Dimensione));
                corrente.Ascesa = Math.Max(corrente.Ascesa, p.Stile.Font.Ascesa(p.Stile.Dimensione));
            }
            parola = null;
        }

        private void ACapo(Stile stile)
        {
            ChiudiParola();
            corrente.Ultima = true;
            NuovaRiga(stile);
        }

        private void NuovaRiga(Stile stile)
        {
            corrente = new Riga { Align = align, Altezza = stile.Font.AltezzaRiga(stile.Dimensione), Ascesa = stile.Font.Ascesa(stile.Dimensione) };
            righe.Add(corrente);
        }

        /// <summary>Height of all the lines.</summary>
        public float Altezza
        {
            get { float h = 0; foreach (Riga r in righe) h += r.Altezza; return h; }
        }

        /// <summary>Draws the lines from (x, y); the lines after the first stop at the given height.</summary>
        public void Disegna(XGraphics g, float x, float y, float altezza)
        {
            float cima = y;
            for (int i = 0; i < righe.Count; i++)
            {
                Riga r = righe[i];
                if (i > 0 && y + r.Altezza > cima + altezza + 0.5f) break;
                float gap = 0, px = x;
                int spazi = r.Parole.Count - 1;
                // Justify and FullJustify are drawn alike here: neither spreads a line that ends a
                // paragraph or the text (Ultima). In DynamicPDF, FullJustify also spreads those
                // last lines.
                if (r.Align == TextAlign.Center) px += (larghezza - r.Larghezza) / 2;
                else if (r.Align == TextAlign.Right) px += larghezza - r.Larghezza;
                else if ((r.Align == TextAlign.Justify || r.Align == TextAlign.FullJustify) && !r.Ultima && spazi > 0) gap = (larghezza - r.Larghezza) / spazi;
                float linea = y + r.Ascesa;
                for (int w = 0; w < r.Parole.Count; w++)
                {
                    if (w > 0) px += gap + r.Spazi[w];
                    foreach (Pezzo p in r.Parole[w])
                    {
                        XBrush pennello = new XSolidBrush(p.Stile.Colore != null ? p.Stile.Colore.XColor : XColors.Black);
                        g.DrawString(p.Testo, p.Stile.Font.XFont(p.Stile.Dim), pennello, px, linea - (p.Stile.Apice ? p.Stile.Dimensione * 0.33f : 0), XStringFormats.BaseLineLeft);
                        px += p.Larghezza;
                    }
                }
                y += r.Altezza;
            }
        }
    }
}
