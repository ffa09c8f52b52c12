/*
 * Draws a heading band and an image on the current page, positioned from the document's last
 * position plus the X offset. The band is a grey rectangle with the title label. The image is an
 * embedded resource whose name comes from the "PiramideTutela" app setting and is placed 30 points
 * lower at 0.6 scale.
 */
using System.IO;
using System.Reflection;

using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;

using GardaZa.Utilities;

namespace PDFGenerator.Presentation.Section.Tables
{
    public class PiramideTutela
    {
        #region Attributi
        private string _titolo;
        private float _X;
        #endregion

        #region Costruttori
        /// <summary>
        /// Costruttore di base.
        /// </summary>
        public PiramideTutela()
        {
            // Default title and no horizontal shift.
            _titolo = "Aree di bisogno";
            _X = 0;
        }
        #endregion

        #region Proprietà pubbliche
        /// <summary>
        /// Proprietà che setta il titolo.
        /// </summary>
        public string Titolo
        {
            get { return _titolo; }
            set { _titolo = value; }
        }
        /// <summary>
        /// Proprietà che setta la posizione X.
        /// </summary>

        public float X
        {
            get { return _X; }
            set { _X = value; }
        }

        #endregion

        #region Metodi pubblici

        public void writeSezione(DocumentPDF document)
        {

            float tmpy = document.getLastPos();

            float larghezza_top = 30;
            float Y_top = document.getLastPos() + 12;
            float Y_bottom = 17;
            float X_top = _X + document.getMargineLeft();
            float Y_tit = 90;

            float Size_font = 9;
            float Size_font_tit = 11;

            float Size_img = 0.6f;

            ImportedPage currentPage = document.getCurrentPage();

            // The band is 170 wide (Y_tit + 80) and 23 high, with its top 11 points above the last
            // position.
            Rectangle r = new Rectangle(_X + document.getMargineLeft() - 5, Y_top - 23, Y_tit + 80, 23, 0, new ceTe.DynamicPDF.RgbColor(232, 236,237));
            currentPage.Elements.Add(r);

            // The label is 90 wide and starts 4 points above the last position.
            currentPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(_titolo, _X + document.getMargineLeft() + 5, tmpy - 4, Y_tit, Size_font_tit, Globals.OpenTypeFontVerdanaB, 9, ceTe.DynamicPDF.CmykColor.Red));
            tmpy = tmpy + larghezza_top;

            string ImmaginePiramidePatrimoniale = UtilityManager.getAppSetting("PiramideTutela");

            Assembly bind = Assembly.GetExecutingAssembly();
            // GetManifestResourceStream returns null when no embedded resource has that name.
            Stream immagine = bind.GetManifestResourceStream(ImmaginePiramidePatrimoniale);
            // The image is placed below the title band, at the computed X and current position.
            currentPage.Elements.Add(new Image(immagine, X_top, tmpy, Size_img));
        }
        #endregion
    }
}
