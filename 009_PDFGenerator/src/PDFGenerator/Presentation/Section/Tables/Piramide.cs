/*
 * Draws a titled block of five captioned rows onto the document's current page. Each row pairs an
 * image read from this assembly's embedded resources with a fixed caption. The block starts
 * vertically at document.getLastPos() and horizontally at X plus the document's left margin, so X
 * is an offset inside the margin. Set Titolo and X before calling writeSezione. The image resource
 * names come from application settings under fixed keys.
 */
using System.Web;
using System.Drawing;
using System.IO;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using System.Reflection;
using LogFilePDF;
using System.Drawing.Imaging;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.Text;
using ceTe.DynamicPDF.PageElements.Charting;
using System.Xml.Linq;
using GardaZa.Utilities;


namespace PDFGenerator.Presentation.Section.Tables
{
    public class Piramide
    {
        /// <summary>
        /// Caption drawn in bold red inside the grey band above the rows.
        /// </summary>
        private string _titolo;
        /// <summary>
        /// Horizontal offset added to the left margin for every element of the block; 0 places the
        /// block at the margin.
        /// </summary>
        private float _X;

        public Piramide()
        {
            this._titolo = "Aree di bisogno";
            this._X      = 0;
        }
        public string Titolo
        {
            get { return this._titolo; }
            set { this._titolo = value; }
        }
         public float X
        {
            get { return this._X; }
            set { this._X = value; }
        }
         /// <summary>
         /// Only adds elements to the page and sets no position on the document, so anything drawn
         /// afterwards must allow for the block's height. With getLastPos() = 100 the grey band
         /// spans 89 to 112, the title sits at 96, captions sit at 130, 160, 190, 220 and 250, and
         /// each image starts 17 above its caption.
         /// </summary>
         public void writeSezione( DocumentPDF document)
         {
             // Proprieta' della prima cella
             // Posizione blocco tabella

             float _Y = document.getLastPos();

             // Altezza riga

             float _dY = 30;
             
             // Posizione cella

             float _YTitolo = document.getLastPos() + 12;
             // How far each image is lifted above its caption's line.
             float _YOffsetImmagine = 17;

             // This local hides the X field: it is the absolute left edge of the images, while
             // captions start 5 points further left.
             float _X = this.X + document.getMargineLeft();
             float _widthCell = 90;

             float _fontSize = 9;
             float _fontSizeTitolo = 11;
             // Images are drawn at 60% of their native size.
             float _scalaImmagine = 0.6f;

             ImportedPage page = document.getCurrentPage();
             // Grey band behind the title: it starts 5 left of the block, is 170 wide (cell width
             // plus 80) and 23 high, and ends at _YTitolo.
             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(this.X + document.getMargineLeft() - 5, _YTitolo - 23, _widthCell + 80, 23, 0, new ceTe.DynamicPDF.RgbColor(232, 236, 237)));
             // Here 11 is the label height and 9 the font size; the title sits 4 above the start
             // position, inside the band.
             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(_titolo, this.X + document.getMargineLeft() + 5, _Y - 4, _widthCell, _fontSizeTitolo, Globals.OpenTypeFontVerdanaB, 9, ceTe.DynamicPDF.CmykColor.Red));
             // Moves the first row one row height (30) below the start, clear of the band.
             _Y += _dY;

             // The setting value is used as a manifest resource name, so it must match a resource
             // embedded in this assembly; GetManifestResourceStream returns null when none
             // matches.
             string ElementID = UtilityManager.getAppSetting("ExtraRendimento");
             Assembly _assembly = Assembly.GetExecutingAssembly();

             Stream img = _assembly.GetManifestResourceStream(ElementID);

             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(img, _X, _Y - _YOffsetImmagine, _scalaImmagine));
             // The four rows below repeat these steps; only the settings key and caption differ,
             // and the spacing comes from _dY alone.
             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Extra rendimento", this.X + document.getMargineLeft() - 5 , _Y, _widthCell, _fontSizeTitolo, Globals.OpenTypeFontVerdana, _fontSize, ceTe.DynamicPDF.TextAlign.Left, ceTe.DynamicPDF.CmykColor.Black));
             _Y += _dY;

             ElementID = UtilityManager.getAppSetting("Investimento");

             img = _assembly.GetManifestResourceStream(ElementID);

             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(img, _X, _Y - _YOffsetImmagine, _scalaImmagine));
             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Investimento", this.X + document.getMargineLeft() - 5, _Y, _widthCell, _fontSizeTitolo, Globals.OpenTypeFontVerdana, _fontSize, ceTe.DynamicPDF.TextAlign.Left, ceTe.DynamicPDF.CmykColor.Black));
             _Y += _dY;

             ElementID = UtilityManager.getAppSetting("Previdenza");

             img = _assembly.GetManifestResourceStream(ElementID);

             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(img, _X, _Y - _YOffsetImmagine, _scalaImmagine));
             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Previdenza", this.X + document.getMargineLeft() - 5 , _Y, _widthCell, _fontSizeTitolo, Globals.OpenTypeFontVerdana, _fontSize, ceTe.DynamicPDF.TextAlign.Left, ceTe.DynamicPDF.CmykColor.Black));
             _Y += _dY;

             ElementID = UtilityManager.getAppSetting("Riserva");

             img = _assembly.GetManifestResourceStream(ElementID);

             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(img, _X , _Y - _YOffsetImmagine, _scalaImmagine));
             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Riserva", this.X + document.getMargineLeft() - 5, _Y, _widthCell, _fontSizeTitolo, Globals.OpenTypeFontVerdana, _fontSize, ceTe.DynamicPDF.TextAlign.Left, ceTe.DynamicPDF.CmykColor.Black));
             _Y += _dY;

             ElementID = UtilityManager.getAppSetting("Liquidità");

             img = _assembly.GetManifestResourceStream(ElementID);

             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(img, _X, _Y - _YOffsetImmagine, _scalaImmagine));
             // No increment follows the last row, so the lowest caption sits 150 below the start
             // position.
             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Liquidità", this.X + document.getMargineLeft() - 5, _Y, _widthCell, _fontSizeTitolo, Globals.OpenTypeFontVerdana, _fontSize, ceTe.DynamicPDF.TextAlign.Left, ceTe.DynamicPDF.CmykColor.Black));         
        }
    }
}
