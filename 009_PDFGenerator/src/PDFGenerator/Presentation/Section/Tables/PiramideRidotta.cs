/*
 * Draws a compact variant of the five-row block with the same settings keys, captions and grey
 * title band. Compared with Piramide, rows are 23 apart instead of 30 and the first row sits 25
 * below the start. The font is 8, images are at half scale and lifted by 12, the title label is
 * 140 wide, and captions start 20 left of the images. Titolo and X must be set before writeSezione
 * runs.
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

// Creazione della sezione della piramide contratto per tenerla isolata

namespace PDFGenerator.Presentation.Section.Tables
{
    /// <summary>
    /// Holds only a title and a horizontal offset; all layout numbers are locals of writeSezione.
    /// </summary>
    public class PiramideRidotta
    {
        /// <summary>
        /// Caption drawn in bold red above the rows.
        /// </summary>
        private string _titolo;
        /// <summary>
        /// Offset added to the left margin for every element; 0 aligns the block with the margin.
        /// </summary>
        private float _X;

        public PiramideRidotta()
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
         /// Adds elements to the page and sets no position on the document. With getLastPos() = 100
         /// the band spans 89 to 112, captions sit at 125, 148, 171, 194 and 217, and each image
         /// starts 12 above its caption.
         /// </summary>
         public void writeSezione( DocumentPDF document)
         {
             // Proprieta' della prima cella
             // Posizione blocco tabella

             float _Y = document.getLastPos();

             // Altezza riga

             float _dY = 23;
             
             // Posizione cella

             float _YTitolo = document.getLastPos() + 12;
             // Smaller lift than in Piramide, matching the half-scale images.
             float _YOffsetImmagine = 12;

             // This local hides the X field and is the images' absolute left edge.
             float _X = this.X + document.getMargineLeft();
             float _widthCell = 90;

             float _fontSize = 8;
             float _fontSizeTitolo = 11;
             // Images are drawn at half their native size.
             float _scalaImmagine = 0.5f;

             ImportedPage page = document.getCurrentPage();
             // Same band as Piramide: 170 wide, 23 high, from _YTitolo - 23 to _YTitolo.
             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(this.X + document.getMargineLeft() - 5, _YTitolo - 23, _widthCell + 80, 23, 0, new ceTe.DynamicPDF.RgbColor(232, 236, 237)));
             // The label is 140 wide so a longer title fits on one line; 11 is its height and 9
             // its font size.
             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(_titolo, this.X + document.getMargineLeft() + 5, _Y - 4, _widthCell + 50, _fontSizeTitolo, Globals.OpenTypeFontVerdanaB, 9, ceTe.DynamicPDF.CmykColor.Red));
             // The extra 2 points keep the first image clear of the band: at start 100 the first
             // caption is at 125 and its image starts at 113, just below the band's lower edge at
             // 112.
             _Y += _dY + 2;

             // The setting value must name a resource embedded in this assembly, because
             // GetManifestResourceStream returns null when none matches.
             string ElementID = UtilityManager.getAppSetting("ExtraRendimento");
             Assembly _assembly = Assembly.GetExecutingAssembly();

             Stream img = _assembly.GetManifestResourceStream(ElementID);

             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(img, _X, _Y - _YOffsetImmagine, _scalaImmagine));
             // Captions start 20 left of the images, further than the 5 used in Piramide.
             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Extra rendimento", this.X + document.getMargineLeft() - 20 , _Y, _widthCell, _fontSizeTitolo, Globals.OpenTypeFontVerdana, _fontSize, ceTe.DynamicPDF.TextAlign.Left, ceTe.DynamicPDF.CmykColor.Black));
             _Y += _dY;

             ElementID = UtilityManager.getAppSetting("Investimento");

             img = _assembly.GetManifestResourceStream(ElementID);

             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(img, _X, _Y - _YOffsetImmagine, _scalaImmagine));
             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Investimento", this.X + document.getMargineLeft() - 20, _Y, _widthCell, _fontSizeTitolo, Globals.OpenTypeFontVerdana, _fontSize, ceTe.DynamicPDF.TextAlign.Left, ceTe.DynamicPDF.CmykColor.Black));
             _Y += _dY;

             ElementID = UtilityManager.getAppSetting("Previdenza");

             img = _assembly.GetManifestResourceStream(ElementID);

             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(img, _X, _Y - _YOffsetImmagine, _scalaImmagine));
             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Previdenza", this.X + document.getMargineLeft() - 20 , _Y, _widthCell, _fontSizeTitolo, Globals.OpenTypeFontVerdana, _fontSize, ceTe.DynamicPDF.TextAlign.Left, ceTe.DynamicPDF.CmykColor.Black));
             _Y += _dY;

             ElementID = UtilityManager.getAppSetting("Riserva");

             img = _assembly.GetManifestResourceStream(ElementID);

             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(img, _X , _Y - _YOffsetImmagine, _scalaImmagine));
             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Riserva", this.X + document.getMargineLeft() - 20, _Y, _widthCell, _fontSizeTitolo, Globals.OpenTypeFontVerdana, _fontSize, ceTe.DynamicPDF.TextAlign.Left, ceTe.DynamicPDF.CmykColor.Black));
             _Y += _dY;

             ElementID = UtilityManager.getAppSetting("Liquidità");

             img = _assembly.GetManifestResourceStream(ElementID);

             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(img, _X, _Y - _YOffsetImmagine, _scalaImmagine));
             // No step follows the last row, so the lowest caption sits 117 below the start (25
             // plus four rows of 23).
             page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Liquidità", this.X + document.getMargineLeft() - 20, _Y, _widthCell, _fontSizeTitolo, Globals.OpenTypeFontVerdana, _fontSize, ceTe.DynamicPDF.TextAlign.Left, ceTe.DynamicPDF.CmykColor.Black));         
        }
    }
}
