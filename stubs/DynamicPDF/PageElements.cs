// Stand-in for ceTe DynamicPDF (not served): the page elements that 004 and 009 place, drawn through PDFsharp 6.2.4
// at the coordinates given (points, origin at the top left).
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;

namespace ceTe.DynamicPDF.PageElements
{
    #region Elementi ruotabili
    public abstract class RotatingPageElement : PageElement
    {
        public float X { get; set; }
        public float Y { get; set; }
        public virtual float Width { get; set; }
        public virtual float Height { get; set; }
        /// <summary>Degrees clockwise around the top left corner.</summary>
        public float Angle { get; set; }

        internal override void Disegna(Contesto c)
        {
            XGraphicsState stato = c.G.Save();
            if (Angle != 0) c.G.RotateAtTransform(Angle, new XPoint(X, Y));
            DisegnaRuotato(c);
            c.G.Restore(stato);
        }

        internal abstract void DisegnaRuotato(Contesto c);
    }

    public class Label : RotatingPageElement
    {
        private readonly Stile stile;
        protected string testo;
        private readonly TextAlign align;

        public Label(string text, float x, float y, float width, float height, Font font) : this(text, x, y, width, height, font, 12) { }
        public Label(string text, float x, float y, float width, float height, Font font, float fontSize) : this(text, x, y, width, height, font, fontSize, TextAlign.Left, RgbColor.Black) { }
        public Label(string text, float x, float y, float width, float height, Font font, float fontSize, TextAlign align) : this(text, x, y, width, height, font, fontSize, align, RgbColor.Black) { }
        public Label(string text, float x, float y, float width, float height, Font font, float fontSize, Color textColor) : this(text, x, y, width, height, font, fontSize, TextAlign.Left, textColor) { }
        public Label(string text, float x, float y, float width, float height, Font font, float fontSize, TextAlign align, Color textColor)
        {
            testo = text; X = x; Y = y; Width = width; Height = height; this.align = align;
            stile = new Stile { Carattere = font, Dimensione = fontSize, Colore = textColor };
        }

        internal virtual string Testo(Contesto c) { return testo; }

        internal override void DisegnaRuotato(Contesto c)
        {
            new Impaginatore(Testo(c), stile, align, Width, false, true).Disegna(c.G, X, Y, Height);
        }
    }

    /// <summary>A label whose %%SP%%/%%CP%% become the page number and %%ST%%/%%TP%% the page total.</summary>
    public class PageNumberingLabel : Label
    {
        public PageNumberingLabel(string text, float x, float y, float width, float height, Font font, float fontSize, TextAlign align)
            : base(text, x, y, width, height, font, fontSize, align) { }

        internal override string Testo(Contesto c)
        {
            return testo.Replace("%%SP%%", c.Pagina.ToString()).Replace("%%CP%%", c.Pagina.ToString())
                        .Replace("%%ST%%", c.Totale.ToString()).Replace("%%TP%%", c.Totale.ToString());
        }
    }

    public class TextArea : RotatingPageElement
    {
        private readonly string testo;

        public TextArea(string text, float x, float y, float width, float height)
        {
            testo = text; X = x; Y = y; Width = width; Height = height; FontSize = 12; Font = Font.Helvetica;
        }

        public TextAlign Align { get; set; }
        public float FontSize { get; set; }
        public Font Font { get; set; }

        internal override void DisegnaRuotato(Contesto c)
        {
            new Impaginatore(testo, new Stile { Carattere = Font, Dimensione = FontSize }, Align, Width, false, true).Disegna(c.G, X, Y, Height);
        }
    }

    public class FormattedTextArea : RotatingPageElement
    {
        public FormattedTextArea(string text, float x, float y, float width, float height, FontFamily fontFamily, float fontSize, bool preserveWhitespace)
            : this(text, x, y, width, height, new FormattedTextAreaStyle(fontFamily, fontSize, preserveWhitespace)) { }
        public FormattedTextArea(string text, float x, float y, float width, float height, FormattedTextAreaStyle style)
        {
            Text = text; X = x; Y = y; Width = width; Height = height; Style = style;
        }

        public FormattedTextAreaStyle Style { get; private set; }
        public string Text { get; set; }
        public VAlign VAlign { get; set; }

        private Impaginatore Impagina()
        {
            Stile s = new Stile { Famiglia = Style.Famiglia, Dimensione = Style.Dimensione, Colore = Style.Font.Color, Grassetto = Style.Bold };
            return new Impaginatore(Text, s, Style.Paragraph.Align, Width, true, Style.ConservaSpazi);
        }

        public float GetRequiredHeight() { return Impagina().Altezza; }

        internal override void DisegnaRuotato(Contesto c)
        {
            Impaginatore i = Impagina();
            float y = Y;
            if (VAlign != VAlign.Top && i.Altezza < Height) y += (Height - i.Altezza) / (VAlign == VAlign.Center ? 2 : 1);
            i.Disegna(c.G, X, y, Height - (y - Y));
        }
    }

    public class FormattedTextAreaStyle
    {
        public FormattedTextAreaStyle(FontFamily fontFamily, float fontSize, bool preserveWhitespace)
        {
            Famiglia = fontFamily; Dimensione = fontSize; ConservaSpazi = preserveWhitespace;
            Paragraph = new ParagraphFormatting(); Font = new FontFormatting();
        }

        internal FontFamily Famiglia;
        internal float Dimensione;
        internal bool ConservaSpazi;

        public ParagraphFormatting Paragraph { get; private set; }
        public FontFormatting Font { get; private set; }
        public bool Bold { get; set; }

        public class ParagraphFormatting { public TextAlign Align { get; set; } }
        public class FontFormatting { public Color Color { get; set; } }
    }

    public class Image : RotatingPageElement
    {
        private readonly XImage immagine;

        /// <summary>Reads the whole stream, from its start even when it comes in at its end.</summary>
        public Image(Stream stream, float x, float y, float scale) : this(XImage.FromStream(Copia(stream)), x, y, scale) { }
        public Image(string filePath, float x, float y, float scale) : this(XImage.FromFile(filePath), x, y, scale) { }
        private Image(XImage immagine, float x, float y, float scale)
        {
            this.immagine = immagine; X = x; Y = y;
            Width = (float)immagine.PointWidth * scale; Height = (float)immagine.PointHeight * scale;
        }

        private static Stream Copia(Stream stream)
        {
            if (stream.CanSeek) stream.Position = 0;
            MemoryStream ms = new MemoryStream();
            stream.CopyTo(ms);
            ms.Position = 0;
            return ms;
        }

        internal override void DisegnaRuotato(Contesto c) { c.G.DrawImage(immagine, X, Y, Width, Height); }
    }

    public class Rectangle : RotatingPageElement
    {
        public Rectangle(float x, float y, float width, float height) : this(x, y, width, height, RgbColor.Black, null, 1) { }
        public Rectangle(float x, float y, float width, float height, Color borderColor, Color fillColor) : this(x, y, width, height, borderColor, fillColor, 1) { }
        /// <summary>The callers pass the border width (0 or 1) and the fill colour.</summary>
        public Rectangle(float x, float y, float width, float height, float borderWidth, Color fillColor) : this(x, y, width, height, RgbColor.Black, fillColor, borderWidth) { }
        public Rectangle(float x, float y, float width, float height, Color borderColor, Color fillColor, float borderWidth)
        {
            X = x; Y = y; Width = width; Height = height; BorderColor = borderColor; FillColor = fillColor; BorderWidth = borderWidth;
        }

        public Color BorderColor { get; set; }
        public Color FillColor { get; set; }
        public float BorderWidth { get; set; }
        public float CornerRadius { get; set; }

        internal override void DisegnaRuotato(Contesto c)
        {
            XPen penna = BorderWidth > 0 && BorderColor != null ? new XPen(BorderColor.XColor, BorderWidth) : null;
            XBrush pennello = FillColor != null ? new XSolidBrush(FillColor.XColor) : null;
            if (penna == null && pennello == null) return;
            if (CornerRadius > 0) c.G.DrawRoundedRectangle(penna, pennello, X, Y, Width, Height, CornerRadius * 2, CornerRadius * 2);
            else c.G.DrawRectangle(penna, pennello, X, Y, Width, Height);
        }
    }
    #endregion

    #region Linee e cerchi
    public class Line : PageElement
    {
        private readonly float x1, y1, x2, y2;

        public Line(float x1, float y1, float x2, float y2) : this(x1, y1, x2, y2, 1, RgbColor.Black) { }
        public Line(float x1, float y1, float x2, float y2, float width) : this(x1, y1, x2, y2, width, RgbColor.Black) { }
        public Line(float x1, float y1, float x2, float y2, Color color) : this(x1, y1, x2, y2, 1, color) { }
        public Line(float x1, float y1, float x2, float y2, float width, Color color)
        {
            this.x1 = x1; this.y1 = y1; this.x2 = x2; this.y2 = y2; Width = width; Color = color;
        }

        public Color Color { get; set; }
        public float Width { get; set; }

        internal override void Disegna(Contesto c) { c.G.DrawLine(new XPen(Color.XColor, Width), x1, y1, x2, y2); }
    }

    public class Circle : PageElement
    {
        private readonly float x, y, raggio;
        private readonly Color bordo, riempimento;

        /// <summary>(x, y) is the centre.</summary>
        public Circle(float x, float y, float radius, Color borderColor, Color fillColor)
        {
            this.x = x; this.y = y; raggio = radius; bordo = borderColor; riempimento = fillColor;
        }

        internal override void Disegna(Contesto c)
        {
            c.G.DrawEllipse(bordo != null ? new XPen(bordo.XColor, 1) : null, riempimento != null ? new XSolidBrush(riempimento.XColor) : null, x - raggio, y - raggio, 2 * raggio, 2 * raggio);
        }
    }
    #endregion

    #region Elenchi
    public enum UnorderedListStyle { Disc, Dash }

    public class UnorderedList : PageElement
    {
        private readonly float x, width;
        private float fontSize;

        public UnorderedList(float x, float y, float width, float height, Font font, float fontSize)
        {
            this.x = x; Y = y; this.width = width; Height = height; Font = font; this.fontSize = fontSize;
            Items = new ListItemList();
        }

        public ListItemList Items { get; private set; }
        public UnorderedListStyle BulletStyle { get; set; }
        public Font Font { get; set; }
        public float Y { get; set; }
        public float Height { get; set; }
        public float ListItemTopMargin { get; set; }
        public float ListItemBottomMargin { get; set; }
        public float RightIndent { get; set; }
        public TextAlign TextAlign { get; set; }

        private float Rientro { get { return fontSize * 1.5f; } }

        private Impaginatore Voce(ListItem voce)
        {
            return new Impaginatore(voce.Testo, new Stile { Carattere = Font, Dimensione = fontSize }, TextAlign, width - Rientro - RightIndent, false, true);
        }

        public float GetRequiredHeight()
        {
            float h = 0;
            foreach (ListItem v in Items) h += ListItemTopMargin + Voce(v).Altezza + ListItemBottomMargin;
            return h;
        }

        /// <summary>
        /// Height is never checked: every item is drawn however far down it runs. DynamicPDF's list
        /// stops at its height and leaves the remaining items to GetOverflowList.
        /// </summary>
        internal override void Disegna(Contesto c)
        {
            float y = Y;
            string punto = BulletStyle == UnorderedListStyle.Disc ? "\u2022" : "-";
            foreach (ListItem v in Items)
            {
                y += ListItemTopMargin;
                Impaginatore i = Voce(v);
                new Impaginatore(punto, new Stile { Carattere = Font, Dimensione = fontSize }, TextAlign.Left, Rientro, false, true).Disegna(c.G, x, y, fontSize);
                i.Disegna(c.G, x + Rientro, y, i.Altezza);
                y += i.Altezza + ListItemBottomMargin;
            }
        }
    }

    public class ListItemList : List<ListItem>
    {
        public ListItem Add(string text) { ListItem v = new ListItem { Testo = text }; Add(v); return v; }
    }

    public class ListItem { internal string Testo; }
    #endregion

    #region Tabelle
    public enum CellAlign { Left, Center, Right }
    public enum CellVAlign { Top, Center, Bottom }

    public class Table : PageElement
    {
        public Table(float x, float y, float width, float height)
        {
            X = x; Y = y; Width = width; Height = height; BorderWidth = 1; BorderColor = RgbColor.Black;
            Columns = new ColumnList(); Rows = new RowList();
        }

        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; private set; }
        public float Height { get; set; }
        public float BorderWidth { get; set; }
        public Color BorderColor { get; set; }
        public ColumnList Columns { get; private set; }
        public RowList Rows { get; private set; }

        /// <summary>
        /// Height is never checked: every row is drawn however far down it runs. DynamicPDF's Table
        /// stops at its height and leaves the remaining rows to GetOverflowRows.
        /// </summary>
        internal override void Disegna(Contesto c)
        {
            float y = Y;
            XPen penna = BorderWidth > 0 ? new XPen(BorderColor.XColor, BorderWidth) : null;
            foreach (Row r in Rows)
            {
                float x = X;
                for (int i = 0; i < r.Cells.Count && i < Columns.Count; i++)
                {
                    float w = Columns[i].Width;
                    Cell cella = r.Cells[i];
                    if (r.BackgroundColor != null || penna != null)
                        c.G.DrawRectangle(penna, r.BackgroundColor != null ? new XSolidBrush(r.BackgroundColor.XColor) : null, x, y, w, r.Height);
                    CellAlign a = cella.Align ?? r.Align;
                    Impaginatore testo = new Impaginatore(cella.Testo, new Stile { Carattere = r.Font, Dimensione = r.FontSize, Colore = r.TextColor },
                        a == CellAlign.Center ? TextAlign.Center : a == CellAlign.Right ? TextAlign.Right : TextAlign.Left, w - 4, false, true);
                    float dy = r.VAlign == CellVAlign.Center ? (r.Height - testo.Altezza) / 2 : r.VAlign == CellVAlign.Bottom ? r.Height - testo.Altezza - 2 : 2;
                    testo.Disegna(c.G, x + 2, y + Math.Max(0, dy), r.Height);
                    x += w;
                }
                y += r.Height;
            }
        }
    }

    public class ColumnList : List<Column>
    {
        public Column Add(float width) { Column col = new Column { Width = width }; Add(col); return col; }
    }

    public class Column { public float Width { get; set; } }

    public class RowList : List<Row>
    {
        public Row Add(float height, Font font, float fontSize) { return Add(height, font, fontSize, RgbColor.Black, null); }
        public Row Add(float height, Font font, float fontSize, Color textColor, Color backgroundColor)
        {
            Row r = new Row { Height = height, Font = font, FontSize = fontSize, TextColor = textColor, BackgroundColor = backgroundColor };
            Add(r);
            return r;
        }
    }

    public class Row
    {
        public Row() { Cells = new CellList(); }
        public float Height { get; set; }
        public Font Font { get; set; }
        public float FontSize { get; set; }
        public Color TextColor { get; set; }
        public Color BackgroundColor { get; set; }
        public CellAlign Align { get; set; }
        public CellVAlign VAlign { get; set; }
        public CellList Cells { get; private set; }
    }

    public class CellList : List<Cell>
    {
        public Cell Add(string text) { Cell cella = new Cell { Testo = text }; Add(cella); return cella; }
    }

    public class Cell
    {
        internal string Testo;
        public CellAlign? Align { get; set; }
    }
    #endregion
}
