/*
 * Draws slider bars with markers on the current page of a DocumentPDF, using two images that are
 * named by the Marker and Slider settings and read from the executing assembly's embedded
 * resources. DocumentPDF, DatiTabella and PositionX must be set before any Draw call. When
 * PositionY is left at 0, drawing starts 16 units below the document's last position. Each bar
 * advances PositionY by the table's row height, so repeated calls stack bars downward.
 */
namespace PDFGenerator.Presentation.Section.Charts
{
    using ceTe.DynamicPDF;
    using ceTe.DynamicPDF.Merger;
    using ceTe.DynamicPDF.PageElements;
    using GardaZa.Utilities;
    using PDFGenerator.Presentation.Section.Tables;
    using System;
    using System.Data;
    using System.IO;
    using System.Reflection;

    public class Slider
    {
        private DatiTabella _datiTabella;
        private DocumentPDF _documentPDF;
        private int _positionX;
        private int _positionY;

        public void Draw()
        {
            ImportedPage currentPage = this._documentPDF.getCurrentPage();
            string name = UtilityManager.getAppSetting("Marker");
            string str2 = UtilityManager.getAppSetting("Slider");
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(name);
            Stream stream2 = executingAssembly.GetManifestResourceStream(str2);
            if (this._positionY == 0)
            {
                // Only a zero PositionY triggers this, so a caller-set position is kept and later
                // calls continue where the previous one stopped.
                this._positionY = ((int) this._documentPDF.getLastPos()) + 0x10;
            }
            // One bar per table row; each row's Var column must convert to float.
            foreach (DataRow row in this._datiTabella.table.Rows)
            {
                currentPage.Elements.Add(new Image(stream2, (float) (this._positionX + 3), (float) this._positionY, 0.25f));
                // The marker sits at PositionX plus Var times 7, capped at 112. Since 16 × 7 =
                // 112, the cap meets the scale exactly: Var 5 gives offset 35, and Var 20 gives
                // 112.
                if (Convert.ToSingle(row["Var"]) > 16f)
                {
                    currentPage.Elements.Add(new Image(manifestResourceStream, (float) (this._positionX + 0x70), (float) this._positionY, 0.25f));
                }
                else
                {
                    currentPage.Elements.Add(new Image(manifestResourceStream, (float) (this._positionX + (Convert.ToSingle(row["Var"]) * 7f)), (float) this._positionY, 0.25f));
                }
                this._positionY += (int) this._datiTabella.GetRowDim();
            }
        }

        public void Draw(decimal var)
        {
            ImportedPage currentPage = this._documentPDF.getCurrentPage();
            string name = UtilityManager.getAppSetting("Marker");
            string str2 = UtilityManager.getAppSetting("Slider");
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(name);
            Stream stream2 = executingAssembly.GetManifestResourceStream(str2);
            if (this._positionY == 0)
            {
                this._positionY = ((int) this._documentPDF.getLastPos()) + 0x10;
            }
            currentPage.Elements.Add(new Image(stream2, (float) (this._positionX + 3), (float) this._positionY, 0.25f));
            // Unlike Draw(), the marker position comes from getX and is shifted by 3, the same
            // offset used for the bar.
            float num = this.getX(var, this._positionX);
            currentPage.Elements.Add(new Image(manifestResourceStream, num + 3f, (float) this._positionY, 0.25f));
            this._positionY += (int) this._datiTabella.GetRowDim();
        }
        /// <summary>
        /// Draws only the bar, with no marker, and advances PositionY like the other overloads.
        /// </summary>
        public void DrawNoMarcatore()
        {
            //Declaration And Assignment
            ImportedPage currentPage = this._documentPDF.getCurrentPage();
            String nameResource = UtilityManager.getAppSetting("Marker");
            String nameResourceSlider = UtilityManager.getAppSetting("Slider");
            Assembly _assembly = Assembly.GetExecutingAssembly();
            Stream x = _assembly.GetManifestResourceStream(nameResource);
            Stream xSlider = _assembly.GetManifestResourceStream(nameResourceSlider);
            //Fine Declaration
            if (this._positionY == 0)
            {
                this._positionY = (int)_documentPDF.getLastPos() + 16;
            }

            currentPage.Elements.Add(new Image(xSlider, _positionX + 3, _positionY, 0.25f));
            _positionY += (int)(_datiTabella.GetRowDim());
        }

        /// <summary>
        /// Maps var linearly onto a 108-unit span starting at xPartenza, with 23 as full scale, so
        /// the offset is 108 / 23 × var. For example, var 11.5 gives xPartenza + 54, and any var
        /// above 23 is capped to give xPartenza + 108. Negative values are not capped and land left
        /// of the start.
        /// </summary>
        private float getX(decimal var, int xPartenza)
        {
            decimal dim = new decimal(23);
            if (var > new decimal(23))
            {
                var = dim;
            }
            decimal num2 = xPartenza + 0x6c;
            decimal num3 = num2 - xPartenza;
            decimal num4 = num3 / dim;
            decimal num5 = xPartenza + (num4 * var);
            return Convert.ToSingle(num5);
        }

        public DocumentPDF DocumentPDF
        {
            get
            {
                return this._documentPDF;
            }
            set
            {
                this._documentPDF = value;
            }
        }

        public DatiTabella DatiTabella
        {
            get
            {
                return this._datiTabella;
            }
            set
            {
                this._datiTabella = value;
            }
        }

        public int PositionX
        {
            get
            {
                return this._positionX;
            }
            set
            {
                this._positionX = value;
            }
        }

        public int PositionY
        {
            get
            {
                return this._positionY;
            }
            set
            {
                this._positionY = value;
            }
        }
    }
}
